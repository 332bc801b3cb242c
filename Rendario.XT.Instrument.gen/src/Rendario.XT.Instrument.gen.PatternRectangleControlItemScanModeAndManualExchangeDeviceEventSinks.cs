/*
 * Bridges COM connection-point events to .NET delegates. Each sink helper implements one event
 * interface and forwards each callback to its matching public delegate field, ignoring the call
 * when that field is null. Each event provider looks up its connection point on the first add_
 * call. After that, every add_ creates a new sink helper, advises it, stores the returned cookie
 * in the helper and keeps the helper in a list. A remove_ call unadvises the first helper whose
 * delegate equals the handler. The last removal, or Dispose, releases the connection point so a
 * later add_ starts over, and all add_, remove_ and Dispose calls on one provider serialize on a
 * lock on that provider.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;


    /// <summary>
    /// Receives pattern-rectangle callbacks from the COM source and passes each to the matching
    /// delegate field. ClassInterfaceType.None means COM callers see only the implemented event
    /// interface, not a class interface, and FHidden keeps the type out of type-library browsing.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IPatternRectangleEvents_SinkHelper : IPatternRectangleEvents
    {
        /// <summary>
        /// Starts null from the constructor and is filled in by whoever subscribes this helper, so
        /// a callback arriving before that is ignored.
        /// </summary>
        public IPatternRectangleEvents_OnErrorEventHandler m_OnErrorDelegate;
        public IPatternRectangleEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise; Unadvise needs this exact value to detach
        /// the helper from the source.
        /// </summary>
        public int m_dwCookie;

        public void OnError(int error)
        {
            // The null test means a callback for an event that has no delegate on this helper
            // returns quietly instead of throwing NullReferenceException back into the COM caller.
            if (m_OnErrorDelegate != null)
            {
                m_OnErrorDelegate(error);
            }
        }

        /// <summary>
        /// The enPatternState value is passed through unchanged. Invoking a combined delegate runs
        /// its handlers in order, and an exception from one stops the rest.
        /// </summary>
        public void OnStateChanged(enPatternState state)
        {
            if (m_OnStateChangedDelegate != null)
            {
                m_OnStateChangedDelegate(state);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly creates helpers; the explicit zero and nulls
        /// equal the field defaults.
        /// </summary>
        internal IPatternRectangleEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnErrorDelegate = null;
            m_OnStateChangedDelegate = null;
        }
    }

    /// <summary>
    /// Receives the nine scan-mode callbacks and forwards each to its own delegate field. The
    /// scan-mode provider sets exactly one of these fields per helper, so on any given helper eight
    /// of the nine callbacks fall into the null check and do nothing.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IControlItemScanModeEvents_SinkHelper : IControlItemScanModeEvents
    {
        /// <summary>
        /// Each delegate field serves one callback; the provider assigns it right after Advise, so
        /// a callback can reach a helper whose field is still null.
        /// </summary>
        public IControlItemScanModeEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        public IControlItemScanModeEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        public IControlItemScanModeEvents_OnFinishedEventHandler m_OnFinishedDelegate;
        public IControlItemScanModeEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        public IControlItemScanModeEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        public IControlItemScanModeEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        public IControlItemScanModeEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        public IControlItemScanModeEvents_OnErrorEventHandler m_OnErrorDelegate;
        /// <summary>
        /// The doubled underscore follows the _OnSynchronizedChanged callback name; that callback
        /// carries an int rather than an enScanMode.
        /// </summary>
        public IControlItemScanModeEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
        /// <summary>
        /// Holds the Advise cookie so remove_ and Dispose can Unadvise this helper individually.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Reports the current scan mode as an enScanMode value and forwards it as is.
        /// </summary>
        public void OnValueChanged(enScanMode value)
        {
            if (m_OnValueChangedDelegate != null)
            {
                m_OnValueChangedDelegate(value);
            }
        }

        /// <summary>
        /// Carries the same enum type as OnValueChanged but goes to a separate delegate, so
        /// subscribers of one never see the other.
        /// </summary>
        public void OnTargetValueChanged(enScanMode value)
        {
            if (m_OnTargetValueChangedDelegate != null)
            {
                m_OnTargetValueChangedDelegate(value);
            }
        }

        /// <summary>
        /// OnFinished carries no data, so the delegate is invoked with no arguments.
        /// </summary>
        public void OnFinished()
        {
            if (m_OnFinishedDelegate != null)
            {
                m_OnFinishedDelegate();
            }
        }

        /// <summary>
        /// The bool is forwarded unchanged; this method does not filter repeated equal values.
        /// </summary>
        public void OnControllableChanged(bool value)
        {
            if (m_OnControllableChangedDelegate != null)
            {
                m_OnControllableChangedDelegate(value);
            }
        }

        /// <summary>
        /// Same pattern as OnControllableChanged, using its own delegate field.
        /// </summary>
        public void OnAbortableChanged(bool value)
        {
            if (m_OnAbortableChangedDelegate != null)
            {
                m_OnAbortableChangedDelegate(value);
            }
        }

        /// <summary>
        /// Receives an enScanMode value and hands it to the allowed-state delegate.
        /// </summary>
        public void OnStateAllowedChanged(enScanMode state)
        {
            if (m_OnStateAllowedChangedDelegate != null)
            {
                m_OnStateAllowedChangedDelegate(state);
            }
        }

        /// <summary>
        /// Mirrors OnStateAllowedChanged but uses the disallowed-state delegate.
        /// </summary>
        public void OnStateDisallowedChanged(enScanMode state)
        {
            if (m_OnStateDisallowedChangedDelegate != null)
            {
                m_OnStateDisallowedChangedDelegate(state);
            }
        }

        /// <summary>
        /// The int error value is passed through without interpretation.
        /// </summary>
        public void OnError(int error)
        {
            if (m_OnErrorDelegate != null)
            {
                m_OnErrorDelegate(error);
            }
        }

        /// <summary>
        /// Forwards the int value as given; this method does no range check.
        /// </summary>
        public void _OnSynchronizedChanged(int value)
        {
            if (m__OnSynchronizedChangedDelegate != null)
            {
                m__OnSynchronizedChangedDelegate(value);
            }
        }

        /// <summary>
        /// Internal constructor; it leaves every delegate null and the cookie zero until a provider
        /// advises the helper and fills in one field.
        /// </summary>
        internal IControlItemScanModeEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnValueChangedDelegate = null;
            m_OnTargetValueChangedDelegate = null;
            m_OnFinishedDelegate = null;
            m_OnControllableChangedDelegate = null;
            m_OnAbortableChangedDelegate = null;
            m_OnStateAllowedChangedDelegate = null;
            m_OnStateDisallowedChangedDelegate = null;
            m_OnErrorDelegate = null;
            m__OnSynchronizedChangedDelegate = null;
        }
    }

    /// <summary>
    /// Receives manual exchange device callbacks: one with a ManualExchangeDeviceState value, and
    /// two with CommandState values for venting and pumping, each on its own delegate field.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IManualExchangeDeviceEvents_SinkHelper : IManualExchangeDeviceEvents
    {
        /// <summary>
        /// The provider sets at most one of these three fields per helper, namely the one matching
        /// the add_ method that created it.
        /// </summary>
        public IManualExchangeDeviceEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        public IManualExchangeDeviceEvents_OnVentStateChangedEventHandler m_OnVentStateChangedDelegate;
        public IManualExchangeDeviceEvents_OnPumpStateChangedEventHandler m_OnPumpStateChangedDelegate;
        /// <summary>
        /// Cookie from Advise, read back by remove_ and Dispose when detaching this helper.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Forwards the device state to the subscriber, or does nothing when this helper was
        /// created for another event.
        /// </summary>
        public void OnStateChanged(ManualExchangeDeviceState state)
        {
            if (m_OnStateChangedDelegate != null)
            {
                m_OnStateChangedDelegate(state);
            }
        }

        /// <summary>
        /// The vent and pump callbacks share the CommandState type but never share a delegate
        /// field.
        /// </summary>
        public void OnVentStateChanged(CommandState state)
        {
            if (m_OnVentStateChangedDelegate != null)
            {
                m_OnVentStateChangedDelegate(state);
            }
        }

        /// <summary>
        /// Forwards the pump CommandState only to the pump delegate.
        /// </summary>
        public void OnPumpStateChanged(CommandState state)
        {
            if (m_OnPumpStateChangedDelegate != null)
            {
                m_OnPumpStateChangedDelegate(state);
            }
        }

        /// <summary>
        /// Fields start empty; the provider's add_ methods fill in the cookie and one delegate
        /// afterwards.
        /// </summary>
        internal IManualExchangeDeviceEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnStateChangedDelegate = null;
            m_OnVentStateChangedDelegate = null;
            m_OnPumpStateChangedDelegate = null;
        }
    }

    internal sealed partial class IManualExchangeDeviceEvents_EventProvider : IManualExchangeDeviceEvents_Event, IDisposable
    {
        /// <summary>
        /// Source object cast once in the constructor; Init asks it for the connection point each
        /// time the provider goes from no subscriptions to one.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One helper per successful add_, in subscription order, mixing all three event kinds. It
        /// is null before the first add_ and after the last remove_ or Dispose. remove_ searches it
        /// front to back, so with duplicate handlers the earliest subscription is removed first.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected; every add_ tests this field to decide whether Init must run
        /// first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface whose id is built from the fixed
        /// 16-byte array below, then starts an empty helper list. It is reached from add_ methods
        /// while the lock is held and m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmp = null;
            Guid riid = new Guid(new byte[]
            {
                0x7c,
                0xce,
                0x1e,
                0x18,
                0xee,
                0x8e,
                0x47,
                0x48,
                0xae,
                0x64,
                0x3e,
                0x1c,
                0xb2,
                0xfb,
                0xa6,
                0xcc
            });
            // If the lookup throws, the two assignments below do not run, so m_ConnectionPoint
            // stays null and the next add_ tries Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out tmp);
            m_ConnectionPoint = tmp;
            // A fresh list is created here, so remove_ and Dispose must handle a null list when no
            // add_ has succeeded.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes one handler by advising a new helper of its own rather than adding the
        /// handler to an existing helper. Two add_ calls with the same handler therefore give two
        /// helpers, two cookies and two invocations per event.
        /// </summary>
        public void add_OnStateChanged(IManualExchangeDeviceEvents_OnStateChangedEventHandler handler)
        {
            // Locking on the provider keeps the Init check, Advise and list update from
            // interleaving with other add_, remove_ or Dispose calls on the same instance.
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IManualExchangeDeviceEvents_SinkHelper iManualExchangeDeviceEvents_SinkHelper = new IManualExchangeDeviceEvents_SinkHelper();
                int dwCookie = 0;
                // Advise hands the helper to the COM source and returns the cookie. If Advise
                // throws, the helper is neither recorded nor given a delegate.
                m_ConnectionPoint.Advise(iManualExchangeDeviceEvents_SinkHelper, out dwCookie);
                iManualExchangeDeviceEvents_SinkHelper.m_dwCookie = dwCookie;
                // Combining with the helper's null field yields the handler itself, so the field
                // holds exactly this delegate, which remove_ later compares with Equals.
                iManualExchangeDeviceEvents_SinkHelper.m_OnStateChangedDelegate = (IManualExchangeDeviceEvents_OnStateChangedEventHandler)Delegate.Combine(iManualExchangeDeviceEvents_SinkHelper.m_OnStateChangedDelegate, handler);
                // The helper is recorded only after a successful Advise, so every list entry has a
                // valid cookie.
                m_aEventSinkHelpers.Add(iManualExchangeDeviceEvents_SinkHelper);
            }
        }

        /// <summary>
        /// Detaches one subscription made with an equal handler. Example: after subscribing h twice
        /// the list holds helpers A and B; the first remove_ finds A at index 0, unadvises it and
        /// stops, and B keeps delivering events to h until a second remove_.
        /// </summary>
        public void remove_OnStateChanged(IManualExchangeDeviceEvents_OnStateChangedEventHandler handler)
        {
            lock (this)
            {
                // Null when nothing is subscribed; the call then does nothing, and an unknown
                // handler likewise changes nothing.
                if (m_aEventSinkHelpers != null)
                {
                    // count is read before any removal. The loop breaks right after RemoveAt, so
                    // the shrinking list never shifts an item under the index.
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IManualExchangeDeviceEvents_SinkHelper iManualExchangeDeviceEvents_SinkHelper = (IManualExchangeDeviceEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Helpers created for the vent or pump events have this field null and
                            // are skipped.
                            if (iManualExchangeDeviceEvents_SinkHelper.m_OnStateChangedDelegate != null)
                            {
                                // Delegate equality compares target and method, so a new delegate
                                // built from the same method on the same object matches the
                                // subscribed one.
                                if (iManualExchangeDeviceEvents_SinkHelper.m_OnStateChangedDelegate.Equals(handler))
                                {
                                    // The helper leaves the list before Unadvise runs, so if
                                    // Unadvise throws, Dispose will not unadvise that helper
                                    // again.
                                    m_aEventSinkHelpers.RemoveAt(i);
                                    m_ConnectionPoint.Unadvise(iManualExchangeDeviceEvents_SinkHelper.m_dwCookie);
                                    // count is the size before RemoveAt, so a value of 1 means the
                                    // list is now empty. Example: with two helpers, removing one
                                    // keeps the connection point; removing the other then sees
                                    // count 1 and releases it.
                                    if (count <= 1)
                                    {
                                        // Releases the runtime callable wrapper for the connection
                                        // point. Nulling both fields returns the provider to its
                                        // initial state, so the next add_ runs Init again.
                                        Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            i++;

                        } while (i < count);
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_OnStateChanged, but the handler goes into the vent-state field, so
        /// this helper forwards only OnVentStateChanged callbacks.
        /// </summary>
        public void add_OnVentStateChanged(IManualExchangeDeviceEvents_OnVentStateChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IManualExchangeDeviceEvents_SinkHelper iManualExchangeDeviceEvents_SinkHelper = new IManualExchangeDeviceEvents_SinkHelper();
                int dwCookie = 0;
                // Each subscription gets its own cookie from the source, even when helpers for
                // other events are already advised on the same connection point.
                m_ConnectionPoint.Advise(iManualExchangeDeviceEvents_SinkHelper, out dwCookie);
                iManualExchangeDeviceEvents_SinkHelper.m_dwCookie = dwCookie;
                iManualExchangeDeviceEvents_SinkHelper.m_OnVentStateChangedDelegate = (IManualExchangeDeviceEvents_OnVentStateChangedEventHandler)Delegate.Combine(iManualExchangeDeviceEvents_SinkHelper.m_OnVentStateChangedDelegate, handler);
                m_aEventSinkHelpers.Add(iManualExchangeDeviceEvents_SinkHelper);
            }
        }

        /// <summary>
        /// Matches only helpers whose vent-state delegate equals the handler; helpers for the other
        /// two events in the shared list are passed over.
        /// </summary>
        public void remove_OnVentStateChanged(IManualExchangeDeviceEvents_OnVentStateChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IManualExchangeDeviceEvents_SinkHelper iManualExchangeDeviceEvents_SinkHelper = (IManualExchangeDeviceEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (iManualExchangeDeviceEvents_SinkHelper.m_OnVentStateChangedDelegate != null)
                            {
                                if (iManualExchangeDeviceEvents_SinkHelper.m_OnVentStateChangedDelegate.Equals(handler))
                                {
                                    m_aEventSinkHelpers.RemoveAt(i);
                                    m_ConnectionPoint.Unadvise(iManualExchangeDeviceEvents_SinkHelper.m_dwCookie);
                                    // count covers helpers for every event, so the connection
                                    // point stays alive while a subscription to any of the three
                                    // events remains.
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            i++;

                        } while (i < count);
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a pump-state handler with a dedicated helper and cookie, creating the
        /// connection point first when none is held.
        /// </summary>
        public void add_OnPumpStateChanged(IManualExchangeDeviceEvents_OnPumpStateChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IManualExchangeDeviceEvents_SinkHelper iManualExchangeDeviceEvents_SinkHelper = new IManualExchangeDeviceEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(iManualExchangeDeviceEvents_SinkHelper, out dwCookie);
                iManualExchangeDeviceEvents_SinkHelper.m_dwCookie = dwCookie;
                // Only the pump delegate is set, so the helper's other two callbacks stay inert.
                iManualExchangeDeviceEvents_SinkHelper.m_OnPumpStateChangedDelegate = (IManualExchangeDeviceEvents_OnPumpStateChangedEventHandler)Delegate.Combine(iManualExchangeDeviceEvents_SinkHelper.m_OnPumpStateChangedDelegate, handler);
                m_aEventSinkHelpers.Add(iManualExchangeDeviceEvents_SinkHelper);
            }
        }

        /// <summary>
        /// Removes the earliest pump-state subscription whose delegate equals the handler, and
        /// releases the connection point if it was the last helper of any kind.
        /// </summary>
        public void remove_OnPumpStateChanged(IManualExchangeDeviceEvents_OnPumpStateChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IManualExchangeDeviceEvents_SinkHelper iManualExchangeDeviceEvents_SinkHelper = (IManualExchangeDeviceEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (iManualExchangeDeviceEvents_SinkHelper.m_OnPumpStateChangedDelegate != null)
                            {
                                if (iManualExchangeDeviceEvents_SinkHelper.m_OnPumpStateChangedDelegate.Equals(handler))
                                {
                                    m_aEventSinkHelpers.RemoveAt(i);
                                    // Unadvise uses the cookie stored at add_ time, detaching
                                    // exactly this helper and no other.
                                    m_ConnectionPoint.Unadvise(iManualExchangeDeviceEvents_SinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            i++;

                        } while (i < count);
                    }
                }
            }
        }

        /// <summary>
        /// Only stores the source; no COM call happens until the first add_. The cast throws
        /// InvalidCastException if the source does not implement IConnectionPointContainer.
        /// </summary>
        public IManualExchangeDeviceEvents_EventProvider(object eventSource)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)eventSource;
        }

        /// <summary>
        /// Unadvises every remaining helper, whatever its event, and then releases the connection
        /// point. A second call, or a call with no subscriptions, finds m_ConnectionPoint null and
        /// skips that work.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // The list is non-null here because Init sets it together with
                    // m_ConnectionPoint, and the remove_ methods and Dispose null both fields
                    // together.
                    foreach (IManualExchangeDeviceEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock and even when nothing was connected.
            GC.SuppressFinalize(this);
        }
    }

    internal sealed partial class IControlItemScanModeEvents_EventProvider : IControlItemScanModeEvents_Event, IDisposable
    {
        /// <summary>
        /// The cast event source, kept for later Init calls that reconnect after the last
        /// subscription has gone.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Helpers for all nine scan-mode events share this list and are told apart by which
        /// delegate field is non-null.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null whenever no scan-mode subscription exists; add_ methods use this to trigger Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the scan-mode connection point by the interface id built from the 16 bytes below
        /// and starts an empty helper list. Callers hold the lock and have seen m_ConnectionPoint
        /// as null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmp = null;
            Guid riid = new Guid(new byte[]
            {
                0xd7,
                0x2c,
                0x68,
                0xe6,
                0xcf,
                0x76,
                0xa3,
                0x4e,
                0xb5,
                0xa4,
                0x3d,
                0xe8,
                0x3f,
                0x28,
                0x90,
                2
            });
            // A failed lookup that throws leaves m_ConnectionPoint null, so the calling add_ stops
            // before Advise.
            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each add_ runs the same sequence: connect if needed, advise a new helper, store its
        /// cookie, set one delegate and record the helper. Here the delegate set is the
        /// value-changed delegate.
        /// </summary>
        public void add_OnValueChanged(IControlItemScanModeEvents_OnValueChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IControlItemScanModeEvents_SinkHelper iControlItemScanModeEvents_SinkHelper = new IControlItemScanModeEvents_SinkHelper();
                int dwCookie = 0;
                // Advise can deliver callbacks as soon as it returns, before the delegate is
                // assigned below; the helper's null check drops those early calls.
                m_ConnectionPoint.Advise(iControlItemScanModeEvents_SinkHelper, out dwCookie);
                iControlItemScanModeEvents_SinkHelper.m_dwCookie = dwCookie;
                iControlItemScanModeEvents_SinkHelper.m_OnValueChangedDelegate = (IControlItemScanModeEvents_OnValueChangedEventHandler)Delegate.Combine(iControlItemScanModeEvents_SinkHelper.m_OnValueChangedDelegate, handler);
                m_aEventSinkHelpers.Add(iControlItemScanModeEvents_SinkHelper);
            }
        }

        /// <summary>
        /// Finds the first helper whose value-changed delegate equals the handler, unadvises it,
        /// and disconnects fully when it was the last helper of any scan-mode event.
        /// </summary>
        public void remove_OnValueChanged(IControlItemScanModeEvents_OnValueChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IControlItemScanModeEvents_SinkHelper iControlItemScanModeEvents_SinkHelper = (IControlItemScanModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (iControlItemScanModeEvents_SinkHelper.m_OnValueChangedDelegate != null)
                            {
                                // A combined delegate holding several handlers would not equal a
                                // single handler, but each helper here holds exactly one, so a
                                // direct Equals suffices.
                                if (iControlItemScanModeEvents_SinkHelper.m_OnValueChangedDelegate.Equals(handler))
                                {
                                    m_aEventSinkHelpers.RemoveAt(i);
                                    m_ConnectionPoint.Unadvise(iControlItemScanModeEvents_SinkHelper.m_dwCookie);
                                    // Example: helpers for OnValueChanged and OnError exist, so
                                    // count is 2; removing the value handler leaves the connection
                                    // open for OnError.
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to target-value changes with its own helper, independent of any
        /// OnValueChanged subscription of the same handler.
        /// </summary>
        public void add_OnTargetValueChanged(IControlItemScanModeEvents_OnTargetValueChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IControlItemScanModeEvents_SinkHelper iControlItemScanModeEvents_SinkHelper = new IControlItemScanModeEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(iControlItemScanModeEvents_SinkHelper, out dwCookie);
                iControlItemScanModeEvents_SinkHelper.m_dwCookie = dwCookie;
                iControlItemScanModeEvents_SinkHelper.m_OnTargetValueChangedDelegate = (IControlItemScanModeEvents_OnTargetValueChangedEventHandler)Delegate.Combine(iControlItemScanModeEvents_SinkHelper.m_OnTargetValueChangedDelegate, handler);
                m_aEventSinkHelpers.Add(iControlItemScanModeEvents_SinkHelper);
            }
        }

        /// <summary>
        /// Only helpers created by add_OnTargetValueChanged can match, because only they have this
        /// field set.
        /// </summary>
        public void remove_OnTargetValueChanged(IControlItemScanModeEvents_OnTargetValueChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IControlItemScanModeEvents_SinkHelper iControlItemScanModeEvents_SinkHelper = (IControlItemScanModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (iControlItemScanModeEvents_SinkHelper.m_OnTargetValueChangedDelegate != null)
                            {
                                if (iControlItemScanModeEvents_SinkHelper.m_OnTargetValueChangedDelegate.Equals(handler))
                                {
                                    m_aEventSinkHelpers.RemoveAt(i);
                                    m_ConnectionPoint.Unadvise(iControlItemScanModeEvents_SinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
        }

        /// <summary>
        /// OnFinished handlers take no arguments; otherwise subscription follows the same
        /// advise-then-record steps.
        /// </summary>
        public void add_OnFinished(IControlItemScanModeEvents_OnFinishedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IControlItemScanModeEvents_SinkHelper iControlItemScanModeEvents_SinkHelper = new IControlItemScanModeEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(iControlItemScanModeEvents_SinkHelper, out dwCookie);
                iControlItemScanModeEvents_SinkHelper.m_dwCookie = dwCookie;
                iControlItemScanModeEvents_SinkHelper.m_OnFinishedDelegate = (IControlItemScanModeEvents_OnFinishedEventHandler)Delegate.Combine(iControlItemScanModeEvents_SinkHelper.m_OnFinishedDelegate, handler);
                m_aEventSinkHelpers.Add(iControlItemScanModeEvents_SinkHelper);
            }
        }

        /// <summary>
        /// Removing a finished handler that was never added walks the whole list and changes
        /// nothing.
        /// </summary>
        public void remove_OnFinished(IControlItemScanModeEvents_OnFinishedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IControlItemScanModeEvents_SinkHelper iControlItemScanModeEvents_SinkHelper = (IControlItemScanModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (iControlItemScanModeEvents_SinkHelper.m_OnFinishedDelegate != null)
                            {
                                if (iControlItemScanModeEvents_SinkHelper.m_OnFinishedDelegate.Equals(handler))
                                {
                                    m_aEventSinkHelpers.RemoveAt(i);
                                    m_ConnectionPoint.Unadvise(iControlItemScanModeEvents_SinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to controllability changes; the handler will receive the bool forwarded by
        /// the helper.
        /// </summary>
        public void add_OnControllableChanged(IControlItemScanModeEvents_OnControllableChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IControlItemScanModeEvents_SinkHelper iControlItemScanModeEvents_SinkHelper = new IControlItemScanModeEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(iControlItemScanModeEvents_SinkHelper, out dwCookie);
                iControlItemScanModeEvents_SinkHelper.m_dwCookie = dwCookie;
                iControlItemScanModeEvents_SinkHelper.m_OnControllableChangedDelegate = (IControlItemScanModeEvents_OnControllableChangedEventHandler)Delegate.Combine(iControlItemScanModeEvents_SinkHelper.m_OnControllableChangedDelegate, handler);
                m_aEventSinkHelpers.Add(iControlItemScanModeEvents_SinkHelper);
            }
        }

        /// <summary>
        /// The loop ends either on the first match or after checking all count entries.
        /// </summary>
        public void remove_OnControllableChanged(IControlItemScanModeEvents_OnControllableChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IControlItemScanModeEvents_SinkHelper iControlItemScanModeEvents_SinkHelper = (IControlItemScanModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (iControlItemScanModeEvents_SinkHelper.m_OnControllableChangedDelegate != null)
                            {
                                if (iControlItemScanModeEvents_SinkHelper.m_OnControllableChangedDelegate.Equals(handler))
                                {
                                    m_aEventSinkHelpers.RemoveAt(i);
                                    m_ConnectionPoint.Unadvise(iControlItemScanModeEvents_SinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to abortability changes through a dedicated helper and cookie.
        /// </summary>
        public void add_OnAbortableChanged(IControlItemScanModeEvents_OnAbortableChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IControlItemScanModeEvents_SinkHelper iControlItemScanModeEvents_SinkHelper = new IControlItemScanModeEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(iControlItemScanModeEvents_SinkHelper, out dwCookie);
                iControlItemScanModeEvents_SinkHelper.m_dwCookie = dwCookie;
                iControlItemScanModeEvents_SinkHelper.m_OnAbortableChangedDelegate = (IControlItemScanModeEvents_OnAbortableChangedEventHandler)Delegate.Combine(iControlItemScanModeEvents_SinkHelper.m_OnAbortableChangedDelegate, handler);
                m_aEventSinkHelpers.Add(iControlItemScanModeEvents_SinkHelper);
            }
        }

        /// <summary>
        /// Detaches the earliest matching abortable-changed subscription; later duplicates stay
        /// active.
        /// </summary>
        public void remove_OnAbortableChanged(IControlItemScanModeEvents_OnAbortableChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IControlItemScanModeEvents_SinkHelper iControlItemScanModeEvents_SinkHelper = (IControlItemScanModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (iControlItemScanModeEvents_SinkHelper.m_OnAbortableChangedDelegate != null)
                            {
                                if (iControlItemScanModeEvents_SinkHelper.m_OnAbortableChangedDelegate.Equals(handler))
                                {
                                    m_aEventSinkHelpers.RemoveAt(i);
                                    m_ConnectionPoint.Unadvise(iControlItemScanModeEvents_SinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to allowed-state changes; an enScanMode handler is stored on a new helper.
        /// </summary>
        public void add_OnStateAllowedChanged(IControlItemScanModeEvents_OnStateAllowedChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IControlItemScanModeEvents_SinkHelper iControlItemScanModeEvents_SinkHelper = new IControlItemScanModeEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(iControlItemScanModeEvents_SinkHelper, out dwCookie);
                iControlItemScanModeEvents_SinkHelper.m_dwCookie = dwCookie;
                iControlItemScanModeEvents_SinkHelper.m_OnStateAllowedChangedDelegate = (IControlItemScanModeEvents_OnStateAllowedChangedEventHandler)Delegate.Combine(iControlItemScanModeEvents_SinkHelper.m_OnStateAllowedChangedDelegate, handler);
                m_aEventSinkHelpers.Add(iControlItemScanModeEvents_SinkHelper);
            }
        }

        /// <summary>
        /// Same search as the other remove_ methods, keyed on the allowed-state delegate field.
        /// </summary>
        public void remove_OnStateAllowedChanged(IControlItemScanModeEvents_OnStateAllowedChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IControlItemScanModeEvents_SinkHelper iControlItemScanModeEvents_SinkHelper = (IControlItemScanModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (iControlItemScanModeEvents_SinkHelper.m_OnStateAllowedChangedDelegate != null)
                            {
                                if (iControlItemScanModeEvents_SinkHelper.m_OnStateAllowedChangedDelegate.Equals(handler))
                                {
                                    m_aEventSinkHelpers.RemoveAt(i);
                                    m_ConnectionPoint.Unadvise(iControlItemScanModeEvents_SinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to disallowed-state changes, kept apart from the allowed-state delegate even
        /// though both carry enScanMode.
        /// </summary>
        public void add_OnStateDisallowedChanged(IControlItemScanModeEvents_OnStateDisallowedChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IControlItemScanModeEvents_SinkHelper iControlItemScanModeEvents_SinkHelper = new IControlItemScanModeEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(iControlItemScanModeEvents_SinkHelper, out dwCookie);
                iControlItemScanModeEvents_SinkHelper.m_dwCookie = dwCookie;
                iControlItemScanModeEvents_SinkHelper.m_OnStateDisallowedChangedDelegate = (IControlItemScanModeEvents_OnStateDisallowedChangedEventHandler)Delegate.Combine(iControlItemScanModeEvents_SinkHelper.m_OnStateDisallowedChangedDelegate, handler);
                m_aEventSinkHelpers.Add(iControlItemScanModeEvents_SinkHelper);
            }
        }

        /// <summary>
        /// Removing the last disallowed-state handler also releases the connection point when no
        /// other scan-mode helper remains.
        /// </summary>
        public void remove_OnStateDisallowedChanged(IControlItemScanModeEvents_OnStateDisallowedChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IControlItemScanModeEvents_SinkHelper iControlItemScanModeEvents_SinkHelper = (IControlItemScanModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (iControlItemScanModeEvents_SinkHelper.m_OnStateDisallowedChangedDelegate != null)
                            {
                                if (iControlItemScanModeEvents_SinkHelper.m_OnStateDisallowedChangedDelegate.Equals(handler))
                                {
                                    m_aEventSinkHelpers.RemoveAt(i);
                                    m_ConnectionPoint.Unadvise(iControlItemScanModeEvents_SinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes an error handler; each call adds one more helper and one more Advise on the
        /// shared connection point.
        /// </summary>
        public void add_OnError(IControlItemScanModeEvents_OnErrorEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IControlItemScanModeEvents_SinkHelper iControlItemScanModeEvents_SinkHelper = new IControlItemScanModeEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(iControlItemScanModeEvents_SinkHelper, out dwCookie);
                iControlItemScanModeEvents_SinkHelper.m_dwCookie = dwCookie;
                iControlItemScanModeEvents_SinkHelper.m_OnErrorDelegate = (IControlItemScanModeEvents_OnErrorEventHandler)Delegate.Combine(iControlItemScanModeEvents_SinkHelper.m_OnErrorDelegate, handler);
                m_aEventSinkHelpers.Add(iControlItemScanModeEvents_SinkHelper);
            }
        }

        /// <summary>
        /// Unadvises the first error subscription whose delegate equals the handler.
        /// </summary>
        public void remove_OnError(IControlItemScanModeEvents_OnErrorEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IControlItemScanModeEvents_SinkHelper iControlItemScanModeEvents_SinkHelper = (IControlItemScanModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (iControlItemScanModeEvents_SinkHelper.m_OnErrorDelegate != null)
                            {
                                if (iControlItemScanModeEvents_SinkHelper.m_OnErrorDelegate.Equals(handler))
                                {
                                    m_aEventSinkHelpers.RemoveAt(i);
                                    m_ConnectionPoint.Unadvise(iControlItemScanModeEvents_SinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to the synchronized-state callback; the double underscore follows the event
        /// name, and the handler receives an int.
        /// </summary>
        public void add__OnSynchronizedChanged(IControlItemScanModeEvents__OnSynchronizedChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IControlItemScanModeEvents_SinkHelper iControlItemScanModeEvents_SinkHelper = new IControlItemScanModeEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(iControlItemScanModeEvents_SinkHelper, out dwCookie);
                iControlItemScanModeEvents_SinkHelper.m_dwCookie = dwCookie;
                iControlItemScanModeEvents_SinkHelper.m__OnSynchronizedChangedDelegate = (IControlItemScanModeEvents__OnSynchronizedChangedEventHandler)Delegate.Combine(iControlItemScanModeEvents_SinkHelper.m__OnSynchronizedChangedDelegate, handler);
                m_aEventSinkHelpers.Add(iControlItemScanModeEvents_SinkHelper);
            }
        }

        /// <summary>
        /// Matches on the synchronized-changed delegate and follows the same release rule:
        /// disconnect when the removed helper was the only one left.
        /// </summary>
        public void remove__OnSynchronizedChanged(IControlItemScanModeEvents__OnSynchronizedChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IControlItemScanModeEvents_SinkHelper iControlItemScanModeEvents_SinkHelper = (IControlItemScanModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (iControlItemScanModeEvents_SinkHelper.m__OnSynchronizedChangedDelegate != null)
                            {
                                if (iControlItemScanModeEvents_SinkHelper.m__OnSynchronizedChangedDelegate.Equals(handler))
                                {
                                    m_aEventSinkHelpers.RemoveAt(i);
                                    m_ConnectionPoint.Unadvise(iControlItemScanModeEvents_SinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the source without contacting it; the first add_ performs the COM lookup.
        /// </summary>
        public IControlItemScanModeEvents_EventProvider(object eventSource)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)eventSource;
        }

        /// <summary>
        /// Detaches all scan-mode helpers by cookie, releases the connection point and clears both
        /// fields. A later add_ would reconnect through Init because the container reference is
        /// kept.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Iterating the list while holding the lock is safe from concurrent edits,
                    // since every method that changes the list takes the same lock.
                    foreach (IControlItemScanModeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Done after the lock is released; it runs on every call, connected or not.
            GC.SuppressFinalize(this);
        }
    }
}
