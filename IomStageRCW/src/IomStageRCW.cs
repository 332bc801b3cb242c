/*
 * Connects .NET delegates to COM connection-point events raised by a stage object and its
 * specimen-holder sub-objects. Each sink helper class implements one COM source interface and
 * forwards each incoming call to a delegate field, if that field is set. Each event provider reads
 * the parent's connection point container through a weak reference. On the first handler it finds
 * the connection point for its interface. Each added handler gets its own new sink helper, which
 * is Advised, and the returned cookie is kept so the helper can be Unadvised later. A provider's
 * connection point and helper list are guarded by locking the provider, are released when the last
 * helper is removed or on Dispose, and are looked up again on the next add.
 */
using System;
using System.Runtime.InteropServices;

namespace IomStageRCW
{
    /// <summary>
    /// Helper class implementing an event sink added to a connection point.
    /// </summary>

#pragma warning disable 618
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IStageEvents_SinkHelper : IStageEvents
    {
        /// <summary>
        /// Set only by the provider's add_StateChanged, and only on a helper created for that call,
        /// so on any other helper it stays null.
        /// </summary>
        public IStageEvents_StateChangedEventHandler
            m_StateChangedDelegate;
        /// <summary>
        /// Like the field above, each of these delegate fields is set by exactly one provider add
        /// method, so a helper carries at most one non-null delegate.
        /// </summary>
        public IStageEvents_PositionChangedEventHandler
            m_PositionChangedDelegate;
        public IStageEvents_HolderDetectedEventHandler
            m_HolderDetectedDelegate;
        public IStageEvents_CableDetectedEventHandler
            m_CableDetectedDelegate;
        public IStageEvents_SelectHolderEventHandler
            m_SelectHolderDelegate;
        public IStageEvents_SelectedHolderChangedEventHandler
            m_SelectedHolderChangedDelegate;
        public IStageEvents_RemoveHolderEventHandler
            m_RemoveHolderDelegate;
        public IStageEvents_ConnectCableEventHandler
            m_ConnectCableDelegate;
        /// <summary>
        /// Cookie that the connection point returned from Advise for this helper; Unadvise needs
        /// the same value to disconnect it, so it must not be changed after registration.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Internal, so only code in this assembly, such as the providers, creates helpers; a fresh
        /// helper forwards nothing until one delegate field is assigned.
        /// </summary>
        internal IStageEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_StateChangedDelegate = null;
            m_PositionChangedDelegate = null;
            m_HolderDetectedDelegate = null;
            m_CableDetectedDelegate = null;
            m_SelectHolderDelegate = null;
            m_SelectedHolderChangedDelegate = null;
            m_RemoveHolderDelegate = null;
            m_ConnectCableDelegate = null;
        }
        /// <summary>
        /// Called by the COM source for every helper Advised on this connection point; the null
        /// check makes helpers registered for other events ignore the call, so with one
        /// StateChanged handler and one PositionChanged handler, a StateChanged call reaches only
        /// the first.
        /// </summary>
        public void StateChanged(enStageState state)
        {
            if (null != m_StateChangedDelegate)
                m_StateChangedDelegate(state);
        }
        /// <summary>
        /// The position value is handed on as received, with no copy or check.
        /// </summary>
        public void PositionChanged(StagePosition position)
        {
            if (null != m_PositionChangedDelegate)
                m_PositionChangedDelegate(position);
        }
        /// <summary>
        /// Same null-guarded forwarding as StateChanged; the flag is passed to the handler
        /// unchanged.
        /// </summary>
        public void HolderDetected(bool detected)
        {
            if (null != m_HolderDetectedDelegate)
                m_HolderDetectedDelegate(detected);
        }
        public void CableDetected(bool detected)
        {
            if (null != m_CableDetectedDelegate)
                m_CableDetectedDelegate(detected);
        }
        /// <summary>
        /// Forwards the boolean to a SelectHolder handler only if this helper was registered for
        /// that event.
        /// </summary>
        public void SelectHolder(bool val)
        {
            if (null != m_SelectHolderDelegate)
                m_SelectHolderDelegate(val);
        }
        /// <summary>
        /// The name string is passed straight through, so handlers must handle whatever string the
        /// source sends.
        /// </summary>
        public void SelectedHolderChanged(string name)
        {
            if (null != m_SelectedHolderChangedDelegate)
                m_SelectedHolderChangedDelegate(name);
        }
        /// <summary>
        /// Event with no arguments; the delegate is invoked with none, and nothing is done if the
        /// field is null.
        /// </summary>
        public void RemoveHolder()
        {
            if (null != m_RemoveHolderDelegate)
                m_RemoveHolderDelegate();
        }
        /// <summary>
        /// Same pattern as RemoveHolder, for the ConnectCable notification.
        /// </summary>
        public void ConnectCable()
        {
            if (null != m_ConnectCableDelegate)
                m_ConnectCableDelegate();
        }
    }
#pragma warning restore 618

    /// <summary>
    /// After finding the connection point for this source interface, advise the connection point of the desire to receive
    /// events, and advise using a helper class, which provides the implementation of the interface. For each source interface method invoked
    /// the corresponding event will be triggered.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    internal sealed partial class IStageEvents_EventProvider : IStageEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak, so the provider does not keep the COM container alive; the target is read only
        /// when Init runs on the first add after creation or after a release.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds the helpers for all eight events together. It is null before the first add, and
        /// null again after the last helper is removed or after Dispose. Remove methods test it to
        /// see whether anything is registered.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Non-null only while connected; add methods use a null value as the signal to call Init
        /// first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Called under the provider lock by an add method, and only when no connection point is
        /// held. It finds the connection point and starts an empty helper list, so these two fields
        /// are set together.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            // The sixteen bytes form the interface ID of the event source interface that the
            // helpers implement; FindConnectionPoint selects the connection point by this ID.
            Guid tmpIID = new Guid(new Byte[] { 253, 132, 221, 225, 24, 62, 79, 76, 146, 136, 105, 237, 254, 58, 217, 113 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            // Assigned only after FindConnectionPoint returns, so an exception there leaves the
            // provider unconnected and a later add retries Init.
            m_ConnectionPoint = tmpConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Adding a handler always creates a new helper and a new Advise, even if the same handler
        /// was added before; that handler then gets two callbacks per event.
        /// </summary>
        public void add_StateChanged(IStageEvents_StateChangedEventHandler handler)
        {
            lock (this)
            {
                // Lazy setup: no COM connection is made until the first handler of any event on
                // this provider is added.
                if (null == m_ConnectionPoint)
                    Init();
                IStageEvents_SinkHelper helper = new IStageEvents_SinkHelper();

                int cookie;
                // Advise comes before the list insertion, so if Advise throws, the helper is never
                // stored and nothing needs undoing.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Combining a null delegate with the handler gives the handler itself, so the
                // helper's field ends up equal to the handler; remove_StateChanged depends on this
                // to find the helper with Equals.
                helper.m_StateChangedDelegate =
                    (IStageEvents_StateChangedEventHandler)System.Delegate.Combine(helper.m_StateChangedDelegate, handler);
                // The helper joins the shared list only after its cookie and delegate are set, so
                // remove and Dispose always see a complete helper.
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// Removes at most one registration of the handler: the first helper whose StateChanged
        /// delegate equals it is Unadvised and dropped.
        /// </summary>
        public void remove_StateChanged(IStageEvents_StateChangedEventHandler handler)
        {
            lock (this)
            {
                // A null list means nothing is registered, either never or since the last release,
                // so the call does nothing.
                if (null != m_aEventSinkHelpers)
                {
                    // The count is taken before the loop, and the loop breaks right after
                    // RemoveAt, so the shrinking list is never indexed past its end.
                    int aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int iEventSink = 0; iEventSink < aEventSinkHelpersCount; iEventSink++)
                    {
                        IStageEvents_SinkHelper helper = (IStageEvents_SinkHelper)m_aEventSinkHelpers[iEventSink];
                        // Helpers made for other events have a null StateChanged field and are
                        // skipped; delegate Equals matches when the target and method are the
                        // same.
                        if (null != helper.m_StateChangedDelegate && helper.m_StateChangedDelegate.Equals(handler))
                        {
                            // Removing from the list before Unadvise means the helper is no longer
                            // tracked even if Unadvise throws.
                            m_aEventSinkHelpers.RemoveAt(iEventSink);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The count covers helpers of every event, before this removal. With
                            // one StateChanged and one PositionChanged helper, the count is 2, so
                            // removing StateChanged keeps the connection. Then removing
                            // PositionChanged sees 1 and releases it.
                            if (1 == aEventSinkHelpersCount)
                            {
                                // Releases the runtime wrapper for the connection point; nulling
                                // both fields afterwards makes the next add run Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Stop after the first match: a handler added twice needs two remove
                            // calls to be fully disconnected.
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same lazy-connect, one-helper-per-handler pattern as add_StateChanged, but for position
        /// notifications.
        /// </summary>
        public void add_PositionChanged(IStageEvents_PositionChangedEventHandler handler)
        {
            lock (this)
            {
                if (null == m_ConnectionPoint)
                    Init();
                IStageEvents_SinkHelper helper = new IStageEvents_SinkHelper();

                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only the position delegate is set on this helper, so its other forwarding
                // methods stay inert.
                helper.m_PositionChangedDelegate =
                    (IStageEvents_PositionChangedEventHandler)System.Delegate.Combine(helper.m_PositionChangedDelegate, handler);
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// Finds the first helper whose position delegate equals the handler; helpers for other
        /// events are skipped because that field is null on them.
        /// </summary>
        public void remove_PositionChanged(IStageEvents_PositionChangedEventHandler handler)
        {
            lock (this)
            {
                if (null != m_aEventSinkHelpers)
                {
                    int aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int iEventSink = 0; iEventSink < aEventSinkHelpersCount; iEventSink++)
                    {
                        IStageEvents_SinkHelper helper = (IStageEvents_SinkHelper)m_aEventSinkHelpers[iEventSink];
                        if (null != helper.m_PositionChangedDelegate && helper.m_PositionChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(iEventSink);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Releases the connection point only when this was the last helper of
                            // any event on the provider.
                            if (1 == aEventSinkHelpersCount)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Registers a holder-detection handler through its own Advised helper.
        /// </summary>
        public void add_HolderDetected(IStageEvents_HolderDetectedEventHandler handler)
        {
            lock (this)
            {
                if (null == m_ConnectionPoint)
                    Init();
                IStageEvents_SinkHelper helper = new IStageEvents_SinkHelper();

                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_HolderDetectedDelegate =
                    (IStageEvents_HolderDetectedEventHandler)System.Delegate.Combine(helper.m_HolderDetectedDelegate, handler);
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// Unregisters one holder-detection registration; nothing happens if the handler was never
        /// added or the list is already null.
        /// </summary>
        public void remove_HolderDetected(IStageEvents_HolderDetectedEventHandler handler)
        {
            lock (this)
            {
                if (null != m_aEventSinkHelpers)
                {
                    int aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int iEventSink = 0; iEventSink < aEventSinkHelpersCount; iEventSink++)
                    {
                        IStageEvents_SinkHelper helper = (IStageEvents_SinkHelper)m_aEventSinkHelpers[iEventSink];
                        if (null != helper.m_HolderDetectedDelegate && helper.m_HolderDetectedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(iEventSink);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (1 == aEventSinkHelpersCount)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Each cable-detection handler gets its own helper and cookie.
        /// </summary>
        public void add_CableDetected(IStageEvents_CableDetectedEventHandler handler)
        {
            lock (this)
            {
                if (null == m_ConnectionPoint)
                    Init();
                IStageEvents_SinkHelper helper = new IStageEvents_SinkHelper();

                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_CableDetectedDelegate =
                    (IStageEvents_CableDetectedEventHandler)System.Delegate.Combine(helper.m_CableDetectedDelegate, handler);
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// Matching uses the cable-detection field only, so a handler object also used for another
        /// event is not disturbed.
        /// </summary>
        public void remove_CableDetected(IStageEvents_CableDetectedEventHandler handler)
        {
            lock (this)
            {
                if (null != m_aEventSinkHelpers)
                {
                    int aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int iEventSink = 0; iEventSink < aEventSinkHelpersCount; iEventSink++)
                    {
                        IStageEvents_SinkHelper helper = (IStageEvents_SinkHelper)m_aEventSinkHelpers[iEventSink];
                        if (null != helper.m_CableDetectedDelegate && helper.m_CableDetectedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(iEventSink);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (1 == aEventSinkHelpersCount)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Registers a SelectHolder handler; the first add of any event on this provider triggers
        /// Init.
        /// </summary>
        public void add_SelectHolder(IStageEvents_SelectHolderEventHandler handler)
        {
            lock (this)
            {
                if (null == m_ConnectionPoint)
                    Init();
                IStageEvents_SinkHelper helper = new IStageEvents_SinkHelper();

                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SelectHolderDelegate =
                    (IStageEvents_SelectHolderEventHandler)System.Delegate.Combine(helper.m_SelectHolderDelegate, handler);
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// Removes one SelectHolder registration and disconnects fully if it was the only helper
        /// left.
        /// </summary>
        public void remove_SelectHolder(IStageEvents_SelectHolderEventHandler handler)
        {
            lock (this)
            {
                if (null != m_aEventSinkHelpers)
                {
                    int aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int iEventSink = 0; iEventSink < aEventSinkHelpersCount; iEventSink++)
                    {
                        IStageEvents_SinkHelper helper = (IStageEvents_SinkHelper)m_aEventSinkHelpers[iEventSink];
                        if (null != helper.m_SelectHolderDelegate && helper.m_SelectHolderDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(iEventSink);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (1 == aEventSinkHelpersCount)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same registration steps; the helper forwards the holder name string to this handler.
        /// </summary>
        public void add_SelectedHolderChanged(IStageEvents_SelectedHolderChangedEventHandler handler)
        {
            lock (this)
            {
                if (null == m_ConnectionPoint)
                    Init();
                IStageEvents_SinkHelper helper = new IStageEvents_SinkHelper();

                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SelectedHolderChangedDelegate =
                    (IStageEvents_SelectedHolderChangedEventHandler)System.Delegate.Combine(helper.m_SelectedHolderChangedDelegate, handler);
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// Removal by delegate equality. Removing with a different delegate instance that targets
        /// the same method and object still matches.
        /// </summary>
        public void remove_SelectedHolderChanged(IStageEvents_SelectedHolderChangedEventHandler handler)
        {
            lock (this)
            {
                if (null != m_aEventSinkHelpers)
                {
                    int aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int iEventSink = 0; iEventSink < aEventSinkHelpersCount; iEventSink++)
                    {
                        IStageEvents_SinkHelper helper = (IStageEvents_SinkHelper)m_aEventSinkHelpers[iEventSink];
                        if (null != helper.m_SelectedHolderChangedDelegate && helper.m_SelectedHolderChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(iEventSink);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (1 == aEventSinkHelpersCount)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Registers a no-argument RemoveHolder handler through its own helper.
        /// </summary>
        public void add_RemoveHolder(IStageEvents_RemoveHolderEventHandler handler)
        {
            lock (this)
            {
                if (null == m_ConnectionPoint)
                    Init();
                IStageEvents_SinkHelper helper = new IStageEvents_SinkHelper();

                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_RemoveHolderDelegate =
                    (IStageEvents_RemoveHolderEventHandler)System.Delegate.Combine(helper.m_RemoveHolderDelegate, handler);
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// Unadvises with the cookie saved at add time, which identifies exactly this helper to the
        /// connection point.
        /// </summary>
        public void remove_RemoveHolder(IStageEvents_RemoveHolderEventHandler handler)
        {
            lock (this)
            {
                if (null != m_aEventSinkHelpers)
                {
                    int aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int iEventSink = 0; iEventSink < aEventSinkHelpersCount; iEventSink++)
                    {
                        IStageEvents_SinkHelper helper = (IStageEvents_SinkHelper)m_aEventSinkHelpers[iEventSink];
                        if (null != helper.m_RemoveHolderDelegate && helper.m_RemoveHolderDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(iEventSink);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (1 == aEventSinkHelpersCount)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Registers a ConnectCable handler; repeated adds of one handler create repeated helpers.
        /// </summary>
        public void add_ConnectCable(IStageEvents_ConnectCableEventHandler handler)
        {
            lock (this)
            {
                if (null == m_ConnectionPoint)
                    Init();
                IStageEvents_SinkHelper helper = new IStageEvents_SinkHelper();

                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ConnectCableDelegate =
                    (IStageEvents_ConnectCableEventHandler)System.Delegate.Combine(helper.m_ConnectCableDelegate, handler);
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// Removes the first matching ConnectCable helper only, then stops scanning.
        /// </summary>
        public void remove_ConnectCable(IStageEvents_ConnectCableEventHandler handler)
        {
            lock (this)
            {
                if (null != m_aEventSinkHelpers)
                {
                    int aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int iEventSink = 0; iEventSink < aEventSinkHelpersCount; iEventSink++)
                    {
                        IStageEvents_SinkHelper helper = (IStageEvents_SinkHelper)m_aEventSinkHelpers[iEventSink];
                        if (null != helper.m_ConnectCableDelegate && helper.m_ConnectCableDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(iEventSink);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (1 == aEventSinkHelpersCount)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        // Constructor - keeps a weak reference to the connection point
        // container of the parent object.
        public IStageEvents_EventProvider(System.Object parent)
        {
            // The explicit cast throws InvalidCastException if the parent does not implement
            // IConnectionPointContainer. Passing false makes a short weak reference, which stops
            // tracking once the object is finalized.
            m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)parent, false);
        }
        /// <summary>
        /// Disconnects every registered helper at once, whatever event it serves, and leaves the
        /// provider as if nothing had been added.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                // Guard that makes repeated Dispose calls, or Dispose with no handlers, do
                // nothing.
                if (m_ConnectionPoint != null)
                {
                    // Each stored cookie is handed back so the COM source stops calling the
                    // helpers.
                    foreach (IStageEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // Released after all Unadvise calls, because they go through this connection
                    // point.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // With both fields null, a later add after Dispose would connect again through
                    // Init.
                    m_aEventSinkHelpers = null;
                }
            }
            // Suppresses finalization for this object.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Helper class implementing an event sink added to a connection point.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ISpecimenHolderPresenceDetectionEvents_SinkHelper : ISpecimenHolderPresenceDetectionEvents
    {
        /// <summary>
        /// Set only by the matching provider's add_detectionResult, on a helper created for that
        /// call.
        /// </summary>
        public ISpecimenHolderPresenceDetectionEvents_detectionResultEventHandler
            m_detectionResultDelegate;
        /// <summary>
        /// Cookie from Advise, given back on Unadvise to disconnect this helper.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Starts with no delegate and a zero cookie; the provider fills both in during
        /// registration.
        /// </summary>
        internal ISpecimenHolderPresenceDetectionEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_detectionResultDelegate = null;
        }
        /// <summary>
        /// Forwards both the result value and the details string together to the registered
        /// handler, or does nothing if none is set.
        /// </summary>
        public void detectionResult(enDetectionResult result, string details)
        {
            if (null != m_detectionResultDelegate)
                m_detectionResultDelegate(result, details);
        }
    }

    /// <summary>
    /// After finding the connection point for this source interface, advise the connection point of the desire to receive
    /// events, and advise using a helper class, which provides the implementation of the interface. For each source interface method invoked
    /// the corresponding event will be triggered.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    internal sealed partial class ISpecimenHolderPresenceDetectionEvents_EventProvider : ISpecimenHolderPresenceDetectionEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak link to the parent's connection point container, read only when Init runs.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Helpers for detection-result handlers. This provider has only one event, so every entry
        /// belongs to it.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null until the first add and after the last removal or Dispose; add uses null to decide
        /// whether to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            // Interface ID of the detection-event source interface, which selects that connection
            // point on the container.
            Guid tmpIID = new Guid(new Byte[] { 191, 104, 31, 71, 129, 57, 146, 75, 148, 41, 243, 43, 159, 119, 249, 110 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// One new helper and one Advise per call, so adding the same handler twice gives two
        /// callbacks.
        /// </summary>
        public void add_detectionResult(ISpecimenHolderPresenceDetectionEvents_detectionResultEventHandler handler)
        {
            lock (this)
            {
                if (null == m_ConnectionPoint)
                    Init();
                ISpecimenHolderPresenceDetectionEvents_SinkHelper helper = new ISpecimenHolderPresenceDetectionEvents_SinkHelper();

                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_detectionResultDelegate =
                    (ISpecimenHolderPresenceDetectionEvents_detectionResultEventHandler)System.Delegate.Combine(helper.m_detectionResultDelegate, handler);
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// Disconnects the first helper whose delegate equals the handler, and at most one per
        /// call.
        /// </summary>
        public void remove_detectionResult(ISpecimenHolderPresenceDetectionEvents_detectionResultEventHandler handler)
        {
            lock (this)
            {
                if (null != m_aEventSinkHelpers)
                {
                    int aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int iEventSink = 0; iEventSink < aEventSinkHelpersCount; iEventSink++)
                    {
                        ISpecimenHolderPresenceDetectionEvents_SinkHelper helper = (ISpecimenHolderPresenceDetectionEvents_SinkHelper)m_aEventSinkHelpers[iEventSink];
                        if (null != helper.m_detectionResultDelegate && helper.m_detectionResultDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(iEventSink);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Count taken before removal: with two handlers registered, removing
                            // one leaves the connection, and removing the last (count 1) releases
                            // it and nulls the list.
                            if (1 == aEventSinkHelpersCount)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        // Constructor - keeps a weak reference to the connection point
        // container of the parent object.
        public ISpecimenHolderPresenceDetectionEvents_EventProvider(System.Object parent)
        {
            // Throws InvalidCastException at construction if the parent lacks
            // IConnectionPointContainer.
            m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)parent, false);
        }
        /// <summary>
        /// Unadvises every detection helper, releases the connection point and clears state; a
        /// second call finds nothing to do.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (ISpecimenHolderPresenceDetectionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Helper class implementing an event sink added to a connection point.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ISpecimenHolderSafetyEvents_SinkHelper : ISpecimenHolderSafetyEvents
    {
        /// <summary>
        /// Set only by add_ExchangeSafetyChanged on the helper it creates.
        /// </summary>
        public ISpecimenHolderSafetyEvents_ExchangeSafetyChangedEventHandler
            m_ExchangeSafetyChangedDelegate;
        /// <summary>
        /// Advise cookie for this helper, needed later by Unadvise.
        /// </summary>
        public int m_dwCookie;
        internal ISpecimenHolderSafetyEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ExchangeSafetyChangedDelegate = null;
        }
        /// <summary>
        /// Passes the safety flag through unchanged to the handler, if one is set.
        /// </summary>
        public void ExchangeSafetyChanged(bool isSafe)
        {
            if (null != m_ExchangeSafetyChangedDelegate)
                m_ExchangeSafetyChangedDelegate(isSafe);
        }
    }

    /// <summary>
    /// After finding the connection point for this source interface, advise the connection point of the desire to receive
    /// events, and advise using a helper class, which provides the implementation of the interface. For each source interface method invoked
    /// the corresponding event will be triggered.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    internal sealed partial class ISpecimenHolderSafetyEvents_EventProvider : ISpecimenHolderSafetyEvents_Event, IDisposable
    {
        /// <summary>
        /// Parent container held weakly and dereferenced in Init.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Registered safety helpers, in the order they were added; remove scans them from the
        /// first.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Connection point for the safety events; null means no helper is currently Advised.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            // Interface ID of the safety-event source interface, which the helpers in this class
            // implement.
            Guid tmpIID = new Guid(new Byte[] { 67, 80, 230, 10, 235, 230, 98, 69, 189, 161, 193, 135, 49, 80, 130, 244 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Connects lazily, then Advises a new helper dedicated to this handler.
        /// </summary>
        public void add_ExchangeSafetyChanged(ISpecimenHolderSafetyEvents_ExchangeSafetyChangedEventHandler handler)
        {
            lock (this)
            {
                if (null == m_ConnectionPoint)
                    Init();
                ISpecimenHolderSafetyEvents_SinkHelper helper = new ISpecimenHolderSafetyEvents_SinkHelper();

                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ExchangeSafetyChangedDelegate =
                    (ISpecimenHolderSafetyEvents_ExchangeSafetyChangedEventHandler)System.Delegate.Combine(helper.m_ExchangeSafetyChangedDelegate, handler);
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// Removes one safety-handler registration. If it was the only one, the connection point is
        /// released so the next add looks it up again.
        /// </summary>
        public void remove_ExchangeSafetyChanged(ISpecimenHolderSafetyEvents_ExchangeSafetyChangedEventHandler handler)
        {
            lock (this)
            {
                if (null != m_aEventSinkHelpers)
                {
                    int aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int iEventSink = 0; iEventSink < aEventSinkHelpersCount; iEventSink++)
                    {
                        ISpecimenHolderSafetyEvents_SinkHelper helper = (ISpecimenHolderSafetyEvents_SinkHelper)m_aEventSinkHelpers[iEventSink];
                        if (null != helper.m_ExchangeSafetyChangedDelegate && helper.m_ExchangeSafetyChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(iEventSink);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (1 == aEventSinkHelpersCount)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        // Constructor - keeps a weak reference to the connection point
        // container of the parent object.
        public ISpecimenHolderSafetyEvents_EventProvider(System.Object parent)
        {
            // Keeps only a short weak reference to the parent, cast to the container interface.
            m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)parent, false);
        }
        /// <summary>
        /// Unadvises all safety helpers and releases the connection point.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (ISpecimenHolderSafetyEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Helper class implementing an event sink added to a connection point.
    /// </summary>

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ISpecimenHolderExchangeEvents_SinkHelper : ISpecimenHolderExchangeEvents
    {
        /// <summary>
        /// The only delegate on this helper; it receives the exchange state from the COM source.
        /// </summary>
        public ISpecimenHolderExchangeEvents_StateChangedEventHandler
            m_StateChangedDelegate;
        /// <summary>
        /// Cookie that Advise returns for this helper, used to Unadvise it.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Internal constructor; the helper stays inert until its delegate is assigned.
        /// </summary>
        internal ISpecimenHolderExchangeEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_StateChangedDelegate = null;
        }
        /// <summary>
        /// Forwards the exchange state value to the delegate when one is set, and otherwise ignores
        /// the call.
        /// </summary>
        public void StateChanged(SpecimenHolderExchangeState state)
        {
            if (null != m_StateChangedDelegate)
                m_StateChangedDelegate(state);
        }
    }
}
