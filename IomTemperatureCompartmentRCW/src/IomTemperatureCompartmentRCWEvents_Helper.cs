/*
 * Bridges COM connection-point events to .NET delegates for two event source interfaces, and
 * provides a sink for a third. Each sink helper implements a source interface and forwards each
 * incoming call to the delegate field set on it, doing nothing when that field is null. Each event
 * provider connects lazily: the first add finds the container's connection point, and every add
 * advises its own new helper and records it in a shared list. Removing the last handler of any
 * event, or disposing, unadvises and releases the connection point, after which a later add
 * connects again.
 */
namespace IomTemperatureCompartmentRCW
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Receives callbacks for the first event interface. ClassInterfaceType.None exposes only the
    /// implemented interface to COM, with no automatic class interface, and FHidden hides the type
    /// in type library browsers. The provider below creates one instance per subscription and sets
    /// one delegate field on it, so the other callbacks on that instance fall through their null
    /// checks.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IControlActionBaseEvents_SinkHelper : IControlActionBaseEvents
    {
        /// <summary>
        /// Target for ActionCompleted callbacks. It is left null on helpers created for other
        /// events, so those helpers ignore this callback.
        /// </summary>
        public IControlActionBaseEvents_ActionCompletedEventHandler m_ActionCompletedDelegate;

        public IControlActionBaseEvents_ActionPhaseChangedEventHandler m_ActionPhaseChangedDelegate;

        public IControlActionBaseEvents_CurrentProgressDescriptionChangedEventHandler m_CurrentProgressDescriptionChangedDelegate;

        public IControlActionBaseEvents_EstimatedRemainingTimeReestimatedEventHandler m_EstimatedRemainingTimeReestimatedDelegate;

        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this sink. The provider passes it back to
        /// Unadvise when the handler is removed or the provider is disposed. It stays 0 until the
        /// add accessor stores it.
        /// </summary>
        public int m_dwCookie;

        public void ActionCompleted(ActionResultInfo result)
        {
            // The public field is read into a local before the check, so an assignment of null
            // between the check and the invocation cannot produce a call through null.
            IControlActionBaseEvents_ActionCompletedEventHandler actionCompletedDelegate = this.m_ActionCompletedDelegate;
            if (actionCompletedDelegate != null)
            {
                actionCompletedDelegate(result);
            }
        }

        public void ActionPhaseChanged(CurrentPhaseInfo phaseInfo)
        {
            // Same local-copy pattern. The phase info object is handed to the handler as received.
            IControlActionBaseEvents_ActionPhaseChangedEventHandler actionPhaseChangedDelegate = this.m_ActionPhaseChangedDelegate;
            if (actionPhaseChangedDelegate != null)
            {
                actionPhaseChangedDelegate(phaseInfo);
            }
        }

        public void CurrentProgressDescriptionChanged(string desc)
        {
            // The string from the source is passed through unmodified, including null.
            IControlActionBaseEvents_CurrentProgressDescriptionChangedEventHandler currentProgressDescriptionChangedDelegate = this.m_CurrentProgressDescriptionChangedDelegate;
            if (currentProgressDescriptionChangedDelegate != null)
            {
                currentProgressDescriptionChangedDelegate(desc);
            }
        }

        public void EstimatedRemainingTimeReestimated(int seconds)
        {
            // The integer is forwarded as received, with no conversion or range check here.
            IControlActionBaseEvents_EstimatedRemainingTimeReestimatedEventHandler estimatedRemainingTimeReestimatedDelegate = this.m_EstimatedRemainingTimeReestimatedDelegate;
            if (estimatedRemainingTimeReestimatedDelegate != null)
            {
                estimatedRemainingTimeReestimatedDelegate(seconds);
            }
        }

        /// <summary>
        /// Internal, so only this assembly creates helpers. The explicit assignments match the
        /// field defaults, so a new helper forwards nothing until the provider sets a delegate.
        /// </summary>
        internal IControlActionBaseEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ActionCompletedDelegate = null;
            this.m_ActionPhaseChangedDelegate = null;
            this.m_CurrentProgressDescriptionChangedDelegate = null;
            this.m_EstimatedRemainingTimeReestimatedDelegate = null;
        }
    }

    internal sealed partial class IControlActionBaseEvents_EventProvider : IControlActionBaseEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak, so the provider does not keep the COM container alive. Init reads its Target, so
        /// the container must still be reachable whenever a connection is opened.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per active subscription, across all four events, in the order they
        /// were added. It is null before the first add and after the last remove or Dispose. In
        /// those states remove does nothing.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point for the event interface. Null means not connected, and each add
        /// accessor calls Init when it sees null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point for the interface identified below on the container and
        /// starts an empty helper list. It is called only under the lock and only while
        /// m_ConnectionPoint is null, so it never replaces a list that still holds cookies.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // This must be the identifier of the interface the sink helper implements.
            // FindConnectionPoint reports an error if the container has no connection point for
            // it.
            Guid corsClassInterfaceGUID_IControlActionBaseEvents = new Guid("c4a87d3b-f7c1-4c14-9779-ce7882811e15");
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref corsClassInterfaceGUID_IControlActionBaseEvents, out connectionPoint);
            // The connection point is set before the list is created. Both are needed before
            // Advise below uses the connection point and Add uses the list.
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Unlike a field-like event, each handler gets its own advised sink instead of joining one
        /// multicast delegate. Example: adding handlers h1 and h2 creates two helpers with two
        /// cookies. The source then calls ActionCompleted on both sinks, and each sink invokes its
        /// own handler.
        /// </summary>
        public event IControlActionBaseEvents_ActionCompletedEventHandler ActionCompleted
        {
            add
            {
                // The lock covers Init, Advise and the list update. Two concurrent adds therefore
                // cannot both run Init and overwrite each other's connection point or list.
                lock (this)
                {
                    IControlActionBaseEvents_SinkHelper sinkHelper = null;
                    int pdwCookie = 0;
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new IControlActionBaseEvents_SinkHelper();
                    // Advise hands the sink to the COM source and returns the cookie that
                    // identifies this connection. If it throws, the helper is never added to the
                    // list.
                    m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                    sinkHelper.m_dwCookie = pdwCookie;
                    // Only this field is set, so this helper ignores the other three callbacks
                    // that the source also delivers to it.
                    sinkHelper.m_ActionCompletedDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    // Null when nothing is subscribed or after Dispose. A remove in that state has
                    // no effect.
                    if (m_aEventSinkHelpers != null)
                    {
                        // Count is read before any removal, so count == 1 below means this removal
                        // empties the list.
                        int count = m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            IControlActionBaseEvents_SinkHelper helper = (IControlActionBaseEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Delegate equality compares target and method, so a new delegate
                            // built from the same method on the same instance matches. Only the
                            // first matching helper is removed. A handler added twice needs two
                            // removes, and removing a handler that was never added changes
                            // nothing.
                            if ((helper.m_ActionCompletedDelegate != null) && helper.m_ActionCompletedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise with the stored cookie detaches only this sink. Other
                                // subscriptions keep their own connections.
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: with one helper in the list, count is 1. After that
                                // helper is removed, the connection point is released and both
                                // fields are reset to null. The next add then calls Init and looks
                                // the connection point up again.
                                if (count == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Stops after one match. Going on would be wrong, because RemoveAt
                                // shifted later entries down while count still holds the old size.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same add and remove steps as ActionCompleted, keyed on the phase-change field. All four
        /// events share one connection point and one helper list, so the connection stays open
        /// while any handler of any event remains.
        /// </summary>
        public event IControlActionBaseEvents_ActionPhaseChangedEventHandler ActionPhaseChanged
        {
            add
            {
                lock (this)
                {
                    IControlActionBaseEvents_SinkHelper sinkHelper = null;
                    int pdwCookie = 0;
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new IControlActionBaseEvents_SinkHelper();
                    m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                    sinkHelper.m_dwCookie = pdwCookie;
                    // The helper's other fields stay null, so this sink reacts only to phase
                    // changes.
                    sinkHelper.m_ActionPhaseChangedDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            IControlActionBaseEvents_SinkHelper helper = (IControlActionBaseEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Only phase-change delegates are compared, so a helper for another
                            // event is never removed here, even if it wraps the same method.
                            if ((helper.m_ActionPhaseChangedDelegate != null) && helper.m_ActionPhaseChangedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count is the size of the list shared by all four events. The
                                // connection closes only when this was the last subscription of
                                // any kind.
                                if (count == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds and removes progress-description handlers in the same way, each on its own advised
        /// helper.
        /// </summary>
        public event IControlActionBaseEvents_CurrentProgressDescriptionChangedEventHandler CurrentProgressDescriptionChanged
        {
            add
            {
                lock (this)
                {
                    IControlActionBaseEvents_SinkHelper sinkHelper = null;
                    int pdwCookie = 0;
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new IControlActionBaseEvents_SinkHelper();
                    m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                    sinkHelper.m_dwCookie = pdwCookie;
                    // Assigned after Advise and the cookie, under the same lock as every other
                    // add.
                    sinkHelper.m_CurrentProgressDescriptionChangedDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            IControlActionBaseEvents_SinkHelper helper = (IControlActionBaseEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Matches only helpers created by this event's add accessor.
                            if ((helper.m_CurrentProgressDescriptionChangedDelegate != null) && helper.m_CurrentProgressDescriptionChangedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same lazy connect, advise and per-helper removal steps for remaining-time
        /// handlers.
        /// </summary>
        public event IControlActionBaseEvents_EstimatedRemainingTimeReestimatedEventHandler EstimatedRemainingTimeReestimated
        {
            add
            {
                lock (this)
                {
                    IControlActionBaseEvents_SinkHelper sinkHelper = null;
                    int pdwCookie = 0;
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new IControlActionBaseEvents_SinkHelper();
                    m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                    sinkHelper.m_dwCookie = pdwCookie;
                    // This helper forwards only the remaining-time callback.
                    sinkHelper.m_EstimatedRemainingTimeReestimatedDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            IControlActionBaseEvents_SinkHelper helper = (IControlActionBaseEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // The first equal remaining-time delegate wins. Later duplicates stay
                            // subscribed.
                            if ((helper.m_EstimatedRemainingTimeReestimatedDelegate != null) && helper.m_EstimatedRemainingTimeReestimatedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Reaching one here closes the shared connection for all four
                                // events, since no helper of any kind remains.
                                if (count == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does not connect. The connection point is looked up only when the first handler is
        /// added.
        /// </summary>
        public IControlActionBaseEvents_EventProvider(object container)
        {
            // The weak reference keeps this provider from extending the container's lifetime. The
            // cast fails at construction if container does not expose IConnectionPointContainer.
            m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Unadvises every remaining subscription across all four events, then releases the
        /// connection point. A second call finds m_ConnectionPoint null and only repeats
        /// SuppressFinalize. An add after Dispose reconnects through Init.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Each helper is unadvised with its own cookie. The helpers stay in the list,
                    // and the list is then dropped as a whole.
                    foreach (IControlActionBaseEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // Releasing the wrapper lets the COM object's reference count drop. The field
                    // is then cleared so no later call uses the released wrapper.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Outside the lock, because it touches no provider state.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Same forwarding scheme as the first helper, but for the second event interface. That
    /// interface adds an AvailabilityChanged callback to the four callbacks shared with the first.
    /// The provider below again sets one delegate per instance.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IControlActionEvents_SinkHelper : IControlActionEvents
    {
        public IControlActionEvents_ActionCompletedEventHandler m_ActionCompletedDelegate;

        public IControlActionEvents_ActionPhaseChangedEventHandler m_ActionPhaseChangedDelegate;

        public IControlActionEvents_CurrentProgressDescriptionChangedEventHandler m_CurrentProgressDescriptionChangedDelegate;

        public IControlActionEvents_EstimatedRemainingTimeReestimatedEventHandler m_EstimatedRemainingTimeReestimatedDelegate;

        /// <summary>
        /// Target for AvailabilityChanged, the one callback this helper has beyond the first
        /// helper's four.
        /// </summary>
        public IControlActionEvents_AvailabilityChangedEventHandler m_AvailabilityChangedDelegate;

        /// <summary>
        /// Cookie from Advise, used later by Unadvise. It stays 0 until the add accessor stores it.
        /// </summary>
        public int m_dwCookie;

        public void ActionCompleted(ActionResultInfo result)
        {
            IControlActionEvents_ActionCompletedEventHandler actionCompletedDelegate = this.m_ActionCompletedDelegate;
            if (actionCompletedDelegate != null)
            {
                actionCompletedDelegate(result);
            }
        }

        public void ActionPhaseChanged(CurrentPhaseInfo phaseInfo)
        {
            IControlActionEvents_ActionPhaseChangedEventHandler actionPhaseChangedDelegate = this.m_ActionPhaseChangedDelegate;
            if (actionPhaseChangedDelegate != null)
            {
                actionPhaseChangedDelegate(phaseInfo);
            }
        }

        public void CurrentProgressDescriptionChanged(string desc)
        {
            IControlActionEvents_CurrentProgressDescriptionChangedEventHandler currentProgressDescriptionChangedDelegate = this.m_CurrentProgressDescriptionChangedDelegate;
            if (currentProgressDescriptionChangedDelegate != null)
            {
                currentProgressDescriptionChangedDelegate(desc);
            }
        }

        public void EstimatedRemainingTimeReestimated(int seconds)
        {
            IControlActionEvents_EstimatedRemainingTimeReestimatedEventHandler estimatedRemainingTimeReestimatedDelegate = this.m_EstimatedRemainingTimeReestimatedDelegate;
            if (estimatedRemainingTimeReestimatedDelegate != null)
            {
                estimatedRemainingTimeReestimatedDelegate(seconds);
            }
        }

        /// <summary>
        /// Passes the status object unchanged to the handler, if this helper has one set.
        /// </summary>
        public void AvailabilityChanged(AvailabilityStatusInfo available)
        {
            IControlActionEvents_AvailabilityChangedEventHandler availabilityChangedDelegate = this.m_AvailabilityChangedDelegate;
            if (availabilityChangedDelegate != null)
            {
                availabilityChangedDelegate(available);
            }
        }

        /// <summary>
        /// A new helper forwards nothing until the provider sets one of its five delegates.
        /// </summary>
        internal IControlActionEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ActionCompletedDelegate = null;
            this.m_ActionPhaseChangedDelegate = null;
            this.m_CurrentProgressDescriptionChangedDelegate = null;
            this.m_EstimatedRemainingTimeReestimatedDelegate = null;
            this.m_AvailabilityChangedDelegate = null;
        }
    }

    internal sealed partial class IControlActionEvents_EventProvider : IControlActionEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak reference to the container. It must still resolve when Init runs.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Shared by all five events. It is null whenever no connection is open.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Separate from the first provider's connection point, even when both providers wrap the
        /// same container.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Same lookup as the first provider's Init, but for a different interface identifier, so
        /// this provider opens its own connection point.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            Guid corsClassInterfaceGUID_IControlActionEvents = new Guid("ad6afea8-d885-44f6-ad16-0f3db79e4499");
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref corsClassInterfaceGUID_IControlActionEvents, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each of the five events here advises a fresh helper of the second kind. Example: with
        /// one ActionCompleted handler and two AvailabilityChanged handlers, three sinks are
        /// advised. One AvailabilityChanged call from the source reaches all three sinks, and two
        /// of them invoke a handler.
        /// </summary>
        public event IControlActionEvents_ActionCompletedEventHandler ActionCompleted
        {
            add
            {
                // The lock serializes this accessor with every other add, remove and Dispose on
                // the provider.
                lock (this)
                {
                    IControlActionEvents_SinkHelper sinkHelper = null;
                    int pdwCookie = 0;
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new IControlActionEvents_SinkHelper();
                    // The cookie must be stored before the helper is listed, because remove and
                    // Dispose unadvise through the listed cookie.
                    m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                    sinkHelper.m_dwCookie = pdwCookie;
                    sinkHelper.m_ActionCompletedDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            IControlActionEvents_SinkHelper helper = (IControlActionEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // The first helper whose ActionCompleted delegate equals value is
                            // detached. Others are left in place.
                            if ((helper.m_ActionCompletedDelegate != null) && helper.m_ActionCompletedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // True only when this helper was the last subscription among all
                                // five events.
                                if (count == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Phase-change handlers, added and removed like the others and sharing the same
        /// connection.
        /// </summary>
        public event IControlActionEvents_ActionPhaseChangedEventHandler ActionPhaseChanged
        {
            add
            {
                lock (this)
                {
                    IControlActionEvents_SinkHelper sinkHelper = null;
                    int pdwCookie = 0;
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new IControlActionEvents_SinkHelper();
                    m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                    sinkHelper.m_dwCookie = pdwCookie;
                    sinkHelper.m_ActionPhaseChangedDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            IControlActionEvents_SinkHelper helper = (IControlActionEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Compares only the phase-change field, so helpers for other events
                            // are skipped.
                            if ((helper.m_ActionPhaseChangedDelegate != null) && helper.m_ActionPhaseChangedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Progress-description handlers, each on its own advised helper.
        /// </summary>
        public event IControlActionEvents_CurrentProgressDescriptionChangedEventHandler CurrentProgressDescriptionChanged
        {
            add
            {
                lock (this)
                {
                    IControlActionEvents_SinkHelper sinkHelper = null;
                    int pdwCookie = 0;
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new IControlActionEvents_SinkHelper();
                    m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                    sinkHelper.m_dwCookie = pdwCookie;
                    sinkHelper.m_CurrentProgressDescriptionChangedDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            IControlActionEvents_SinkHelper helper = (IControlActionEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // A handler that was never added matches nothing, and the loop ends
                            // without changes.
                            if ((helper.m_CurrentProgressDescriptionChangedDelegate != null) && helper.m_CurrentProgressDescriptionChangedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Remaining-time handlers, following the same steps.
        /// </summary>
        public event IControlActionEvents_EstimatedRemainingTimeReestimatedEventHandler EstimatedRemainingTimeReestimated
        {
            add
            {
                lock (this)
                {
                    IControlActionEvents_SinkHelper sinkHelper = null;
                    int pdwCookie = 0;
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new IControlActionEvents_SinkHelper();
                    m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                    sinkHelper.m_dwCookie = pdwCookie;
                    sinkHelper.m_EstimatedRemainingTimeReestimatedDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            IControlActionEvents_SinkHelper helper = (IControlActionEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // If the list is non-empty but nothing matches, the connection stays
                            // open.
                            if ((helper.m_EstimatedRemainingTimeReestimatedDelegate != null) && helper.m_EstimatedRemainingTimeReestimatedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The event that only this provider offers. Its handlers share the connection and list
        /// with the other four events, so releasing happens only when all five are empty.
        /// </summary>
        public event IControlActionEvents_AvailabilityChangedEventHandler AvailabilityChanged
        {
            add
            {
                lock (this)
                {
                    IControlActionEvents_SinkHelper sinkHelper = null;
                    int pdwCookie = 0;
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new IControlActionEvents_SinkHelper();
                    m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                    sinkHelper.m_dwCookie = pdwCookie;
                    // Only the availability field is set, so this sink ignores the other four
                    // callbacks.
                    sinkHelper.m_AvailabilityChangedDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            IControlActionEvents_SinkHelper helper = (IControlActionEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Matches availability delegates only. Equal delegates on other fields
                            // do not count.
                            if ((helper.m_AvailabilityChangedDelegate != null) && helper.m_AvailabilityChangedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: with two helpers listed, count is 2, so removing one
                                // keeps the connection open. Removing the remaining one then sees
                                // count 1 and releases it.
                                if (count == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Needed because the list has shrunk while count has not.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores only a weak reference and defers connecting until the first add. The cast fails
        /// at construction if container lacks IConnectionPointContainer.
        /// </summary>
        public IControlActionEvents_EventProvider(object container)
        {
            m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Detaches all subscriptions of all five events at once. Calling it again does nothing to
        /// the connection.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Every cookie in the list is unadvised before the connection point is
                    // released.
                    foreach (IControlActionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // Done after the unadvise loop so the loop still has a live connection point
                    // to call.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Called even when no connection was open.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Sink for the compartment-info interface, with two callbacks that both carry an
    /// enSampleTemperatureState value. It uses the same delegate-per-callback and cookie layout as
    /// the helpers above.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class ICompartmentInfoEvents_SinkHelper : ICompartmentInfoEvents
    {

        /// <summary>
        /// Receives the state value passed to StateChanged. If null, that callback is ignored.
        /// </summary>
        public ICompartmentInfoEvents_StateChangedEventHandler m_StateChangedDelegate;

        /// <summary>
        /// Receives the value passed to TargetStateChanged. If null, that callback is ignored.
        /// </summary>
        public ICompartmentInfoEvents_TargetStateChangedEventHandler m_TargetStateChangedDelegate;

        /// <summary>
        /// Cookie from Advise for this sink. It stays 0 until set.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The parameter keeps its capitalized name. The value reaches the handler unchanged.
        /// </summary>
        public void StateChanged(enSampleTemperatureState State)
        {
            ICompartmentInfoEvents_StateChangedEventHandler stateChangedDelegate = this.m_StateChangedDelegate;
            if (stateChangedDelegate != null)
            {
                stateChangedDelegate(State);
            }
        }

        /// <summary>
        /// Uses the same local copy before the null check as StateChanged, so clearing the field
        /// concurrently cannot cause a call through null.
        /// </summary>
        public void TargetStateChanged(enSampleTemperatureState State)
        {
            ICompartmentInfoEvents_TargetStateChangedEventHandler targetStateChangedDelegate = this.m_TargetStateChangedDelegate;
            if (targetStateChangedDelegate != null)
            {
                targetStateChangedDelegate(State);
            }
        }

        /// <summary>
        /// Both delegates start null, so neither callback forwards anything until a field is
        /// assigned.
        /// </summary>
        internal ICompartmentInfoEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_StateChangedDelegate = null;
            this.m_TargetStateChangedDelegate = null;
        }
    }
}
