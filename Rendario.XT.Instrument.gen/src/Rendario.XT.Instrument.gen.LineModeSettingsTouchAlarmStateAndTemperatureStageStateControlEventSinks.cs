/*
 * Connects .NET delegates to COM connection-point events for three event interfaces: line-mode
 * settings, touch alarm state and temperature stage state control. Each provider wraps the source
 * object as an IConnectionPointContainer and looks up one connection point by a fixed interface
 * GUID, but only when the first handler is added. Every added handler gets its own new sink
 * helper, which is advised on that connection point and kept in a list together with its cookie.
 * The sink helpers are the COM-visible objects that receive callbacks and pass each one to the
 * single delegate they hold. Removing the last helper, or calling Dispose, unadvises, releases the
 * connection point and drops the list, and a later add starts over from the lookup; every change
 * happens under the provider's own monitor.
 */
namespace Rendario.XT.Instrument.gen
{
    internal sealed partial class ILineModeSettingsEvents_EventProvider : Rendario.XT.Instrument.gen.ILineModeSettingsEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Source object, stored by the constructor and read only by Init to find the connection
        /// point; it stays set for the provider's whole life, so a reconnect after the last handler
        /// is removed goes back to the same object.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add, in add order, for any of this provider's
        /// events. It is null before the first add and after the last remove or Dispose, and it is
        /// created and cleared together with m_ConnectionPoint.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value means not connected. Every add method tests it to decide whether Init must
        /// run first, and the remove and Dispose paths set it back to null after releasing it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs only from the add methods, while the monitor is held and m_ConnectionPoint is null,
        /// so two threads cannot both connect. It replaces the helper list with a new empty one
        /// each time.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The GUID selects which outgoing interface the container should return a connection
            // point for, and it must name the interface the sink helpers implement. Guid(byte[])
            // accepts exactly 16 bytes.
            System.Guid IID_ILineModeSettingsEvents = new System.Guid(new byte[] {
                    53,
                    187,
                    38,
                    227,
                    244,
                    105,
                    202,
                    71,
                    147,
                    243,
                    235,
                    68,
                    246,
                    255,
                    17,
                    178});
            // The ComTypes declaration turns a failing HRESULT into an exception. Because the
            // field is assigned only on the next line, a failed lookup leaves m_ConnectionPoint
            // null, and the next add tries Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref IID_ILineModeSettingsEvents, out pCP);
            this.m_ConnectionPoint = pCP;
            // A fresh list means helpers from an earlier connection, all already unadvised, never
            // reach the new one.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Add accessor for OnResolutionChanged: connects if needed, advises a new sink helper that
        /// carries newHandler, and records the helper so the remove accessor and Dispose can later
        /// unadvise it by cookie.
        /// </summary>
        public void add_OnResolutionChanged(Rendario.XT.Instrument.gen.ILineModeSettingsEvents_OnResolutionChangedEventHandler newHandler)
        {
            // Locks on the provider itself, the same monitor that Dispose takes with lock(this),
            // so adds, removes and Dispose never interleave on one provider.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Lazy connection: no COM lookup happens until the first handler is attached, or
                // until the first one after a full teardown.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // A new helper is made even when the same handler is already attached. Adding one
                // handler twice therefore advises two sinks, and removing it once leaves the other
                // still advised.
                Rendario.XT.Instrument.gen.ILineModeSettingsEvents_SinkHelper helper = new Rendario.XT.Instrument.gen.ILineModeSettingsEvents_SinkHelper();
                int cookie = 0;
                // Advise registers the helper with the COM source and returns its cookie. If
                // Advise throws, the helper is never stored and the finally block still releases
                // the monitor. A connection that Init made just before stays in place with an
                // empty list.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is the only handle Unadvise accepts, so it is kept on the helper for
                // the remove accessor and for Dispose.
                helper.m_dwCookie = cookie;
                // Only the resolution delegate field is set on this helper, and
                // remove_OnResolutionChanged finds the helper by that field alone. The field is
                // assigned after Advise, so until this line runs the helper holds no delegate.
                helper.m_OnResolutionChangedDelegate = newHandler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Remove accessor for OnResolutionChanged: scans the list from the front, unadvises and
        /// drops the first helper whose resolution delegate equals oldHandler, and tears down the
        /// connection when that helper was the only one left.
        /// </summary>
        public void remove_OnResolutionChanged(Rendario.XT.Instrument.gen.ILineModeSettingsEvents_OnResolutionChangedEventHandler oldHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null if no handler was ever added or after a teardown, and a remove
                // then does nothing. A handler that is not found also causes no change.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // The count is read before any removal and serves both as the loop bound and
                    // for the last-helper test. The loop breaks right after RemoveAt, so this
                    // stale count is never used to index the shrunken list.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            Rendario.XT.Instrument.gen.ILineModeSettingsEvents_SinkHelper helper = ((Rendario.XT.Instrument.gen.ILineModeSettingsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Helpers made for OnPositionChanged have a null resolution field and
                            // are skipped. Delegate equality compares target and method, so a new
                            // delegate built from the same instance method still matches.
                            // Convert.ToBoolean returns the bool unchanged.
                            if (((helper.m_OnResolutionChangedDelegate != null) 
                                        && (System.Convert.ToBoolean((helper.m_OnResolutionChangedDelegate == oldHandler)))))
                            {
                                // The helper leaves the list before Unadvise runs. If Unadvise
                                // throws, the helper is already gone and will not be unadvised
                                // again by Dispose.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Worked case: the list holds a resolution helper and a position
                                // helper, so count is 2. Removing the resolution handler matches
                                // at index 0, and 1 < 2 breaks here, keeping the connection for
                                // the position helper.
                                if ((1 < count))
                                {
                                    break;
                                }
                                // Reached only when count was 1, so the list is now empty. The
                                // runtime callable wrapper's reference count is decremented and
                                // the connection point is dropped.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // Clearing the list as well returns the provider to its
                                // never-connected state, so the next add calls Init again.
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            // No match at this index yet, so move to the next helper; the loop
                            // ends once every original entry has been checked.
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Add accessor for OnPositionChanged. It follows the same connect, advise and record steps
        /// as the resolution accessor, but stores newHandler in the position delegate field.
        /// </summary>
        public void add_OnPositionChanged(Rendario.XT.Instrument.gen.ILineModeSettingsEvents_OnPositionChangedEventHandler newHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    // Reconnects through the stored container if an earlier remove or Dispose had
                    // cleared the connection point.
                    this.Init();
                }
                Rendario.XT.Instrument.gen.ILineModeSettingsEvents_SinkHelper helper = new Rendario.XT.Instrument.gen.ILineModeSettingsEvents_SinkHelper();
                int cookie = 0;
                // A failure here leaves the list without this helper, so no later remove or
                // Dispose will try to unadvise an unknown cookie.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // This is the only delegate set on this helper, and it is what
                // remove_OnPositionChanged matches against.
                helper.m_OnPositionChangedDelegate = newHandler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Remove accessor for OnPositionChanged. It unadvises at most one helper per call, the
        /// first whose position delegate equals oldHandler.
        /// </summary>
        public void remove_OnPositionChanged(Rendario.XT.Instrument.gen.ILineModeSettingsEvents_OnPositionChangedEventHandler oldHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means nothing is advised, and the call returns without effect.
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            Rendario.XT.Instrument.gen.ILineModeSettingsEvents_SinkHelper helper = ((Rendario.XT.Instrument.gen.ILineModeSettingsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Resolution helpers have a null position field and never match here,
                            // even when they hold the same delegate object.
                            if (((helper.m_OnPositionChangedDelegate != null) 
                                        && (System.Convert.ToBoolean((helper.m_OnPositionChangedDelegate == oldHandler)))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise must use the cookie stored at add time. Any other value
                                // would either fail or detach a different sink.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Worked case: after the earlier example leaves only the position
                                // helper, count is 1. The test fails, and the code goes on to
                                // release the connection point and null both fields.
                                if ((1 < count))
                                {
                                    break;
                                }
                                // Releases the wrapper only once the last helper is gone, because
                                // every remaining helper still depends on this connection point.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Casts the source object to IConnectionPointContainer, which throws InvalidCastException
        /// right away if it does not implement it. No COM call is made here; the lookup waits for
        /// the first add.
        /// </summary>
        public ILineModeSettingsEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                // A null connection point means nothing is advised, either because no handler was
                // ever added or because teardown already ran. A second Dispose therefore only
                // repeats SuppressFinalize.
                if (m_ConnectionPoint != null)
                {
                    // Unadvises every stored helper whatever event it serves, using the cookie
                    // each one got at add time. The list is non-null whenever the connection point
                    // is, because both are set together in Init.
                    foreach (ILineModeSettingsEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // After all sinks are detached, the wrapper's reference count is decremented
                    // and both fields are cleared. A later add would connect again through Init.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs whether or not anything was released, and tells the runtime not to call a
            // finalizer for this object.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// With ClassInterfaceType.None, COM clients see only the implemented event interface and no
    /// class interface. FHidden marks the type as hidden in its type information.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class ITouchAlarmStateEvents_SinkHelper : Rendario.XT.Instrument.gen.ITouchAlarmStateEvents
    {
        /// <summary>
        /// Set by the provider right after Advise. While it is null, OnStateChanged callbacks
        /// reaching this helper are ignored.
        /// </summary>
        public Rendario.XT.Instrument.gen.ITouchAlarmStateEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        /// <summary>
        /// Cookie returned by Advise for this helper. It stays 0 until then, and the provider
        /// passes it to Unadvise on removal or Dispose.
        /// </summary>
        public int m_dwCookie;   
        
        /// <summary>
        /// Passes the alarm state to the stored delegate unchanged. With no delegate the call
        /// returns without effect, and the return inside the branch changes nothing. An exception
        /// from the handler goes back to the COM caller as a failing HRESULT.
        /// </summary>
        public void OnStateChanged(Rendario.XT.Instrument.gen.enTouchAlarmState state)
        {
            if ((this.m_OnStateChangedDelegate != null))
            {
                this.m_OnStateChangedDelegate(state);
                return;
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly creates helpers. The assignments repeat the
        /// field defaults, and the provider fills in both fields after Advise.
        /// </summary>
        internal ITouchAlarmStateEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnStateChangedDelegate = null;
        }
    }

    internal sealed partial class ITouchAlarmStateEvents_EventProvider : Rendario.XT.Instrument.gen.ITouchAlarmStateEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Touch-alarm source object. It is cast once in the constructor and used only by Init to
        /// find the state-event connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Each entry is a touch-alarm sink helper with one handler and its cookie. The list exists
        /// only while connected.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first OnStateChanged handler is added, and set back to null when the last
        /// one is removed or on Dispose.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called under the monitor from add_OnStateChanged only when not connected. It sets the
        /// connection point and a new empty helper list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // Interface ID passed to FindConnectionPoint; it has to match the interface
            // ITouchAlarmStateEvents_SinkHelper implements for Advise to accept the helper.
            System.Guid IID_ITouchAlarmStateEvents = new System.Guid(new byte[] {
                    58,
                    1,
                    177,
                    253,
                    214,
                    84,
                    108,
                    74,
                    185,
                    79,
                    128,
                    208,
                    235,
                    170,
                    39,
                    148});
            // A lookup failure surfaces as an exception before the field is set, so the provider
            // stays disconnected and a later add retries.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref IID_ITouchAlarmStateEvents, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Add accessor for the single touch-alarm event: lazily connects, advises one new helper
        /// per call and records it with its cookie.
        /// </summary>
        public void add_OnStateChanged(Rendario.XT.Instrument.gen.ITouchAlarmStateEvents_OnStateChangedEventHandler newHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    // Connects on the first handler or after a teardown. Later adds reuse the same
                    // connection point.
                    this.Init();
                }
                // One helper per subscription. Three calls with the same handler advise three
                // sinks, and each state change then runs the handler three times.
                Rendario.XT.Instrument.gen.ITouchAlarmStateEvents_SinkHelper helper = new Rendario.XT.Instrument.gen.ITouchAlarmStateEvents_SinkHelper();
                int cookie = 0;
                // Advise hands the COM source a reference to the helper and returns the cookie. If
                // it throws, the helper is simply dropped.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The delegate is set after Advise, so a callback arriving in between finds it
                // null and OnStateChanged does nothing.
                helper.m_OnStateChangedDelegate = newHandler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Remove accessor for OnStateChanged: detaches only the first helper whose delegate equals
        /// oldHandler, and disconnects once none remain.
        /// </summary>
        public void remove_OnStateChanged(Rendario.XT.Instrument.gen.ITouchAlarmStateEvents_OnStateChangedEventHandler oldHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing is advised when the list is null, so the call does nothing. An empty but
                // non-null list, left by a failed Advise, also does nothing.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // The count before removal decides whether the connection point survives. The
                    // loop exits right after a removal, so shifted indexes never matter.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            Rendario.XT.Instrument.gen.ITouchAlarmStateEvents_SinkHelper helper = ((Rendario.XT.Instrument.gen.ITouchAlarmStateEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Matching uses delegate equality, so passing the handler instance, or
                            // a delegate for the same method and target, both detach the sink.
                            if (((helper.m_OnStateChangedDelegate != null) 
                                        && (System.Convert.ToBoolean((helper.m_OnStateChangedDelegate == oldHandler)))))
                            {
                                // Taking the helper out first keeps the list consistent with the
                                // sinks still advised if Unadvise throws.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // With count 3, removing one handler leaves 2 helpers and keeps
                                // the connection. With count 1, the connection is released below.
                                if ((1 < count))
                                {
                                    break;
                                }
                                // Only the last removal releases the connection point, since the
                                // remaining helpers were advised on it.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only stores the cast container, and throws InvalidCastException if the object is not
        /// one. The connection point is found lazily on the first add.
        /// </summary>
        public ITouchAlarmStateEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Unadvises every sink still advised, releases the connection point, clears the list and
        /// suppresses finalization, all under the same monitor the accessors use.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                // Skips the teardown when nothing is connected, so repeated Dispose calls are
                // harmless no-ops apart from SuppressFinalize.
                if (m_ConnectionPoint != null)
                {
                    // Each remaining helper is unadvised with its stored cookie. Once
                    // disconnected, the COM source has no more references to these helpers through
                    // this connection point.
                    foreach (ITouchAlarmStateEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // The wrapper is released and both fields are nulled, which is the same state
                    // a fresh provider starts in.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Called after leaving the lock, and whether or not there was anything to release.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Receives temperature stage callbacks and forwards each to one of nine delegate fields. The
    /// provider sets exactly one field per helper, so every advised helper receives every callback,
    /// but only the helper with the matching field calls a handler. With one OnError and one
    /// OnFinished handler, two helpers are advised; an OnError callback reaches both, and the
    /// OnFinished helper returns because its error field is null.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class ITemperatureStageStateControlEvents_SinkHelper : Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents
    {
        /// <summary>
        /// Set only on helpers created by add_OnValueChanged, and matched by remove_OnValueChanged.
        /// </summary>
        public Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        /// <summary>
        /// Set only on helpers created by add_OnTargetValueChanged.
        /// </summary>
        public Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        /// <summary>
        /// Set only on helpers created by add_OnFinished. It takes no arguments.
        /// </summary>
        public Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnFinishedEventHandler m_OnFinishedDelegate;
        public Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        public Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        public Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        public Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        /// <summary>
        /// Set only by add_OnError, and receives the callback's int unchanged.
        /// </summary>
        public Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnErrorEventHandler m_OnErrorDelegate;
        /// <summary>
        /// Set only by add__OnSynchronizedChanged; the field name follows the leading underscore of
        /// the callback name.
        /// </summary>
        public Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
        /// <summary>
        /// Cookie from Advise, needed by the provider's Unadvise calls. It is 0 until the helper is
        /// advised.
        /// </summary>
        public int m_dwCookie;      
        
        /// <summary>
        /// Forwards the new stage state, or does nothing when this helper was made for a different
        /// event.
        /// </summary>
        public void OnValueChanged(Rendario.XT.Instrument.gen.enTemperatureStageState state)
        {
            if ((this.m_OnValueChangedDelegate != null))
            {
                this.m_OnValueChangedDelegate(state);
                return;
            }
        }
        
        /// <summary>
        /// Forwards the target state to the delegate set by add_OnTargetValueChanged. Helpers for
        /// other events ignore it.
        /// </summary>
        public void OnTargetValueChanged(Rendario.XT.Instrument.gen.enTemperatureStageState state)
        {
            if ((this.m_OnTargetValueChangedDelegate != null))
            {
                this.m_OnTargetValueChangedDelegate(state);
                return;
            }
        }
        
        /// <summary>
        /// Forwards a callback with no arguments. Only helpers made by add_OnFinished invoke
        /// anything.
        /// </summary>
        public void OnFinished()
        {
            if ((this.m_OnFinishedDelegate != null))
            {
                this.m_OnFinishedDelegate();
                return;
            }
        }
        
        /// <summary>
        /// Passes the controllable flag unchanged to the delegate when one is set.
        /// </summary>
        public void OnControllableChanged(bool controllable)
        {
            if ((this.m_OnControllableChangedDelegate != null))
            {
                this.m_OnControllableChangedDelegate(controllable);
                return;
            }
        }
        
        /// <summary>
        /// Passes the abortable flag unchanged to the delegate when one is set.
        /// </summary>
        public void OnAbortableChanged(bool abortable)
        {
            if ((this.m_OnAbortableChangedDelegate != null))
            {
                this.m_OnAbortableChangedDelegate(abortable);
                return;
            }
        }
        
        /// <summary>
        /// Forwards the allowed state only from helpers created by add_OnStateAllowedChanged.
        /// </summary>
        public void OnStateAllowedChanged(Rendario.XT.Instrument.gen.enTemperatureStageState allowedState)
        {
            if ((this.m_OnStateAllowedChangedDelegate != null))
            {
                this.m_OnStateAllowedChangedDelegate(allowedState);
                return;
            }
        }
        
        /// <summary>
        /// Forwards the disallowed state only from helpers created by add_OnStateDisallowedChanged.
        /// </summary>
        public void OnStateDisallowedChanged(Rendario.XT.Instrument.gen.enTemperatureStageState disallowedState)
        {
            if ((this.m_OnStateDisallowedChangedDelegate != null))
            {
                this.m_OnStateDisallowedChangedDelegate(disallowedState);
                return;
            }
        }
        
        /// <summary>
        /// The int is passed through as-is. Nothing here turns it into an exception; the handler
        /// decides what it means.
        /// </summary>
        public void OnError(int hr)
        {
            if ((this.m_OnErrorDelegate != null))
            {
                this.m_OnErrorDelegate(hr);
                return;
            }
        }
        
        /// <summary>
        /// The int argument reaches the handler unchanged and is not converted to bool here.
        /// </summary>
        public void _OnSynchronizedChanged(int isSynchronized)
        {
            if ((this.m__OnSynchronizedChangedDelegate != null))
            {
                this.m__OnSynchronizedChangedDelegate(isSynchronized);
                return;
            }
        }
        
        /// <summary>
        /// Internal constructor. The assignments match the field defaults, and the provider then
        /// sets the cookie and exactly one delegate field.
        /// </summary>
        internal ITemperatureStageStateControlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnValueChangedDelegate = null;
            this.m_OnTargetValueChangedDelegate = null;
            this.m_OnFinishedDelegate = null;
            this.m_OnControllableChangedDelegate = null;
            this.m_OnAbortableChangedDelegate = null;
            this.m_OnStateAllowedChangedDelegate = null;
            this.m_OnStateDisallowedChangedDelegate = null;
            this.m_OnErrorDelegate = null;
            this.m__OnSynchronizedChangedDelegate = null;
        }
    }

    internal sealed partial class ITemperatureStageStateControlEvents_EventProvider : Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Temperature-stage source object. It is cast once and used only by Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds helpers for all nine events in one list. Each remove accessor skips entries whose
        /// own field is null.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Shared by all nine events: the first add of any of them connects it, and it is released
        /// only when the list's last helper is removed or on Dispose.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs only under the monitor when not connected. A single lookup serves all nine events,
        /// because they share one outgoing interface.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // Interface ID for the temperature stage event interface. It must match the interface
            // ITemperatureStageStateControlEvents_SinkHelper implements.
            System.Guid IID_ITemperatureStageStateControlEvents = new System.Guid(new byte[] {
                    89,
                    195,
                    128,
                    176,
                    25,
                    91,
                    131,
                    73,
                    132,
                    219,
                    252,
                    193,
                    109,
                    1,
                    53,
                    44});
            // If the lookup throws, m_ConnectionPoint stays null and the add that called Init
            // fails without recording a helper.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref IID_ITemperatureStageStateControlEvents, out pCP);
            this.m_ConnectionPoint = pCP;
            // Starts an empty list for the new connection; helpers from any earlier connection
            // were already unadvised.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Add accessor for OnValueChanged. Like every add accessor below, it connects if needed,
        /// advises a new helper carrying only this delegate, and records it.
        /// </summary>
        public void add_OnValueChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnValueChangedEventHandler newHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper helper = new Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper();
                int cookie = 0;
                // A failed Advise leaves no helper behind, but any connection made just before it
                // is kept.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // This helper now answers only OnValueChanged; its other eight fields stay null.
                helper.m_OnValueChangedDelegate = newHandler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Remove accessor for OnValueChanged. It detaches at most the first matching helper, so a
        /// handler added twice needs two removes.
        /// </summary>
        public void remove_OnValueChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnValueChangedEventHandler oldHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // The pre-removal count decides teardown: for example, a list with a value
                    // helper and an error helper has count 2, so removing the value handler keeps
                    // the connection.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper helper = ((Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Helpers for the other eight events have a null value field and are
                            // passed over.
                            if (((helper.m_OnValueChangedDelegate != null) 
                                        && (System.Convert.ToBoolean((helper.m_OnValueChangedDelegate == oldHandler)))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < count))
                                {
                                    break;
                                }
                                // The list is empty at this point; the shared connection is
                                // released and both fields are cleared, so the next add of any of
                                // the nine events reconnects.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Add accessor for OnTargetValueChanged; the helper it advises carries only the
        /// target-value delegate.
        /// </summary>
        public void add_OnTargetValueChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnTargetValueChangedEventHandler newHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper helper = new Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The delegate is assigned after Advise, so an early callback on this helper is a
                // no-op.
                helper.m_OnTargetValueChangedDelegate = newHandler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Remove accessor for OnTargetValueChanged, matching only on the target-value field.
        /// </summary>
        public void remove_OnTargetValueChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnTargetValueChangedEventHandler oldHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper helper = ((Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnTargetValueChangedDelegate != null) 
                                        && (System.Convert.ToBoolean((helper.m_OnTargetValueChangedDelegate == oldHandler)))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // If other helpers remain, whatever events they serve, the shared
                                // connection stays open.
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Add accessor for OnFinished; the new helper forwards only the argument-less finished
        /// callback.
        /// </summary>
        public void add_OnFinished(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnFinishedEventHandler newHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper helper = new Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only the finished field is set, so remove_OnFinished can tell this helper apart
                // from helpers for the other events.
                helper.m_OnFinishedDelegate = newHandler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Remove accessor for OnFinished. An unknown handler or a null list leaves everything
        /// unchanged.
        /// </summary>
        public void remove_OnFinished(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnFinishedEventHandler oldHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper helper = ((Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnFinishedDelegate != null) 
                                        && (System.Convert.ToBoolean((helper.m_OnFinishedDelegate == oldHandler)))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // With count 1, only this finished helper was left, so the
                                // connection point is released below.
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Add accessor for OnControllableChanged; each call advises its own helper, even for a
        /// repeated handler.
        /// </summary>
        public void add_OnControllableChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnControllableChangedEventHandler newHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper helper = new Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // This helper forwards only controllable-flag changes.
                helper.m_OnControllableChangedDelegate = newHandler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Remove accessor for OnControllableChanged, which unadvises the first helper holding an
        /// equal delegate.
        /// </summary>
        public void remove_OnControllableChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnControllableChangedEventHandler oldHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper helper = ((Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Delegate equality compares target and method, so a delegate rebuilt
                            // from the same method and instance still finds the helper.
                            if (((helper.m_OnControllableChangedDelegate != null) 
                                        && (System.Convert.ToBoolean((helper.m_OnControllableChangedDelegate == oldHandler)))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Add accessor for OnAbortableChanged; the advised helper carries only the abortable
        /// delegate.
        /// </summary>
        public void add_OnAbortableChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnAbortableChangedEventHandler newHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper helper = new Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Stored after Advise has returned the cookie, just as in the other add accessors.
                helper.m_OnAbortableChangedDelegate = newHandler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Remove accessor for OnAbortableChanged. It stops at the first match and leaves any
        /// duplicate subscriptions advised.
        /// </summary>
        public void remove_OnAbortableChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnAbortableChangedEventHandler oldHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper helper = ((Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnAbortableChangedDelegate != null) 
                                        && (System.Convert.ToBoolean((helper.m_OnAbortableChangedDelegate == oldHandler)))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // The cookie recorded at add time identifies the exact sink to
                                // detach.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Add accessor for OnStateAllowedChanged; the helper forwards only the allowed-state
        /// callback.
        /// </summary>
        public void add_OnStateAllowedChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnStateAllowedChangedEventHandler newHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper helper = new Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // This field is the one remove_OnStateAllowedChanged compares against.
                helper.m_OnStateAllowedChangedDelegate = newHandler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Remove accessor for OnStateAllowedChanged, which matches only helpers whose
        /// allowed-state field equals oldHandler.
        /// </summary>
        public void remove_OnStateAllowedChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnStateAllowedChangedEventHandler oldHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper helper = ((Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnStateAllowedChangedDelegate != null) 
                                        && (System.Convert.ToBoolean((helper.m_OnStateAllowedChangedDelegate == oldHandler)))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Worked case: if an allowed-state helper and a disallowed-state
                                // helper are attached, count is 2 and removing either one keeps
                                // the connection.
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Add accessor for OnStateDisallowedChanged; the helper forwards only the disallowed-state
        /// callback.
        /// </summary>
        public void add_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnStateDisallowedChangedEventHandler newHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper helper = new Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Kept separate from the allowed-state field, so the same handler attached to both
                // events needs one remove on each event.
                helper.m_OnStateDisallowedChangedDelegate = newHandler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Remove accessor for OnStateDisallowedChanged; helpers for the allowed-state event never
        /// match here.
        /// </summary>
        public void remove_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnStateDisallowedChangedEventHandler oldHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper helper = ((Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnStateDisallowedChangedDelegate != null) 
                                        && (System.Convert.ToBoolean((helper.m_OnStateDisallowedChangedDelegate == oldHandler)))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Add accessor for OnError; the new helper forwards only the error code callback.
        /// </summary>
        public void add_OnError(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnErrorEventHandler newHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper helper = new Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only the error field is set, so every other callback reaching this helper
                // returns without calling a handler.
                helper.m_OnErrorDelegate = newHandler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Remove accessor for OnError. Removing a handler that was never added scans the whole
        /// list and changes nothing.
        /// </summary>
        public void remove_OnError(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnErrorEventHandler oldHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper helper = ((Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnErrorDelegate != null) 
                                        && (System.Convert.ToBoolean((helper.m_OnErrorDelegate == oldHandler)))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < count))
                                {
                                    break;
                                }
                                // This point is reached only after the sole remaining helper is
                                // detached, since only then was count 1.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Add accessor for _OnSynchronizedChanged; the helper forwards only the int-valued
        /// synchronized callback.
        /// </summary>
        public void add__OnSynchronizedChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents__OnSynchronizedChangedEventHandler newHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper helper = new Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Sets the double-underscore field that _OnSynchronizedChanged reads and that the
                // matching remove accessor compares.
                helper.m__OnSynchronizedChangedDelegate = newHandler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Remove accessor for _OnSynchronizedChanged; it follows the same single-match,
        /// release-on-last rule as the other remove accessors.
        /// </summary>
        public void remove__OnSynchronizedChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents__OnSynchronizedChangedEventHandler oldHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper helper = ((Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m__OnSynchronizedChangedDelegate != null) 
                                        && (System.Convert.ToBoolean((helper.m__OnSynchronizedChangedDelegate == oldHandler)))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Other helpers still rely on the shared connection point when
                                // more than one was counted, so only the last removal releases it.
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Stores the cast container; the cast throws InvalidCastException for an object that is
        /// not a connection-point container. No connection is made until an add accessor runs.
        /// </summary>
        public ITemperatureStageStateControlEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Unadvises every helper for all nine events, releases the shared connection point and
        /// clears the list, under the monitor the accessors also take.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Every helper is unadvised with its own cookie, whichever of the nine
                    // delegates it carries.
                    foreach (ITemperatureStageStateControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // Releasing the wrapper and nulling the fields returns the provider to its
                    // starting state; a later add would reconnect through Init.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs even when nothing was connected, so calling Dispose twice is allowed.
            System.GC.SuppressFinalize(this);
        }
    }
}
