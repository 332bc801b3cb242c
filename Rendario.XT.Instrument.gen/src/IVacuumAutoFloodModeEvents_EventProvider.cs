/*
 * Routes the auto-flood-mode COM events to .NET delegates through the COM connection-point
 * protocol, with one add/remove pair per event. The sink helper implements the events interface
 * and forwards each incoming call to whichever of its delegate fields is set. The provider creates
 * a new helper for every handler added, fills only the matching field, and registers the helper
 * with Advise. Helpers for all events share one list and one connection point, which Init creates
 * on first use. Removing the last helper, or calling Dispose, unadvises, releases the connection
 * point and clears both fields, so the next add starts over.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Threading;

    /// <summary>
    ///    <para> The events interface IVacuumAutoFloodModeEvents describes the source interface.</para>
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IVacuumAutoFloodModeEvents_SinkHelper : IVacuumAutoFloodModeEvents {
        /// <summary>
        ///    <para>The callback method is called when the application sink receives the OnValueChanged event.</para>
        /// </summary>
        public IVacuumAutoFloodModeEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;

        /// <summary>
        ///    <para>The callback method is called when the application sink receives the OnTargetValueChanged event.</para>
        /// </summary>
        public IVacuumAutoFloodModeEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;

        /// <summary>
        ///    <para>The callback method is called when the application sink receives the OnFinished event.</para>
        /// </summary>
        public IVacuumAutoFloodModeEvents_OnFinishedEventHandler m_OnFinishedDelegate;

        /// <summary>
        ///    <para>The callback method is called when the application sink receives the OnControllableChanged event.</para>
        /// </summary>
        public IVacuumAutoFloodModeEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;

        /// <summary>
        ///    <para>The callback method is called when the application sink receives the OnAbortableChanged event.</para>
        /// </summary>
        public IVacuumAutoFloodModeEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;

        /// <summary>
        ///    <para>The callback method is called when the application sink receives the OnStateAllowedChanged event.</para>
        /// </summary>
        public IVacuumAutoFloodModeEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;

        /// <summary>
        ///    <para>The callback method is called when the application sink receives the OnStateDisallowedChanged event.</para>
        /// </summary>
        public IVacuumAutoFloodModeEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;

        /// <summary>
        ///    <para>The callback method is called when the application sink receives the OnError event.</para>
        /// </summary>
        public IVacuumAutoFloodModeEvents_OnErrorEventHandler m_OnErrorDelegate;

        /// <summary>
        ///    <para>The callback method is called when the application sink receives the _OnSynchronizedChanged event.</para>
        /// </summary>
        public IVacuumAutoFloodModeEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;

        /// <summary>
        ///    <para> The cookie for the connection point. </para>
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        ///    <para>The methodForwards the OnValueChanged event to the application sink.</para>
        /// </summary>
        public void OnValueChanged(enVacuumAutoFloodMode State) {
            // Each helper has only the one delegate that its add method set, so on any given
            // helper the other forwarders fall through and do nothing. The null check also covers
            // the moment between Advise and the delegate assignment, when the COM object can
            // already call in.
            if (this.m_OnValueChangedDelegate != null) {
                this.m_OnValueChangedDelegate(State);
                return;
            }
        }

        /// <summary>
        ///    <para>The methodForwards the OnTargetValueChanged event to the application sink.</para>
        /// </summary>
        public void OnTargetValueChanged(enVacuumAutoFloodMode State) {
            // The enum value from the COM call is handed to the handler unchanged; no other state
            // on the helper is read or updated.
            if (this.m_OnTargetValueChangedDelegate != null) {
                this.m_OnTargetValueChangedDelegate(State);
                return;
            }
        }

        /// <summary>
        ///    <para>The methodForwards the OnFinished event to the application sink.</para>
        /// </summary>
        public void OnFinished() {
            // OnFinished carries no arguments, so the handler is invoked with none, but the same
            // null test decides whether anything runs.
            if (this.m_OnFinishedDelegate != null) {
                this.m_OnFinishedDelegate();
                return;
            }
        }

        /// <summary>
        ///    <para>The methodForwards the OnControllableChanged event to the application sink.</para>
        /// </summary>
        public void OnControllableChanged(bool Value) {
            // The bool arrives from the COM call and reaches the handler as is.
            if (this.m_OnControllableChangedDelegate != null) {
                this.m_OnControllableChangedDelegate(Value);
                return;
            }
        }

        /// <summary>
        ///    <para>The methodForwards the OnAbortableChanged event to the application sink.</para>
        /// </summary>
        public void OnAbortableChanged(bool Value) {
            // Works like the controllable forwarder: one bool, passed straight through when this
            // helper was created for the abortable event.
            if (this.m_OnAbortableChangedDelegate != null) {
                this.m_OnAbortableChangedDelegate(Value);
                return;
            }
        }

        /// <summary>
        ///    <para>The methodForwards the OnStateAllowedChanged event to the application sink.</para>
        /// </summary>
        public void OnStateAllowedChanged(enVacuumAutoFloodMode State) {
            // Only a helper created by add_OnStateAllowedChanged has this field set, so only that
            // helper delivers the state value.
            if (this.m_OnStateAllowedChangedDelegate != null) {
                this.m_OnStateAllowedChangedDelegate(State);
                return;
            }
        }

        /// <summary>
        ///    <para>The methodForwards the OnStateDisallowedChanged event to the application sink.</para>
        /// </summary>
        public void OnStateDisallowedChanged(enVacuumAutoFloodMode State) {
            // The disallowed-state forwarder mirrors the allowed one; the two use separate fields,
            // so the same handler may sit on both events through two helpers.
            if (this.m_OnStateDisallowedChangedDelegate != null) {
                this.m_OnStateDisallowedChangedDelegate(State);
                return;
            }
        }

        /// <summary>
        ///    <para>The methodForwards the OnError event to the application sink.</para>
        /// </summary>
        public void OnError(int Error) {
            // The error is an int code passed on as is; this forwarder does not interpret or map
            // it.
            if (this.m_OnErrorDelegate != null) {
                this.m_OnErrorDelegate(Error);
                return;
            }
        }

        /// <summary>
        ///    <para>The methodForwards the _OnSynchronizedChanged event to the application sink.</para>
        /// </summary>
        public void _OnSynchronizedChanged(int Value) {
            // Only add__OnSynchronizedChanged fills this field. Note the int argument, unlike the
            // bool used by the other changed-flag events.
            if (this.m__OnSynchronizedChangedDelegate != null) {
                this.m__OnSynchronizedChangedDelegate(Value);
                return;
            }
        }

        /// <summary>
        ///    <para>Initializes a new instance of the IVacuumAutoFloodModeEvents_SinkHelper class.</para>
        /// </summary>
        internal IVacuumAutoFloodModeEvents_SinkHelper() {

            // The cookie stays zero until the provider copies in the value Advise returns. Because
            // the constructor is internal, only code in this assembly, such as the provider's add
            // methods, can create helpers.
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

    internal sealed partial class IVacuumAutoFloodModeEvents_EventProvider : IVacuumAutoFloodModeEvents_Event, IDisposable {
        /// <summary>
        /// Kept for the provider's lifetime and queried again by Init whenever the connection point
        /// has been dropped.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One list holds the helpers of all nine events. Its total Count, not a per-event count,
        /// decides when the connection point is released.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected. Every add method tests it to decide whether to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // Asks the container for the connection point of the events interface identified by
            // these bytes, and stores the out value as returned.
            Guid tmp = new Guid(new byte[16] { 0x6D, 0x23, 0x67, 0x68, 0xAF, 0xF0, 0xD6, 0x44, 0xBC, 0x2F, 0xFF, 0xE7, 0xFA, 0xE3, 0x4B, 0xD0 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            this.m_ConnectionPoint = pCP;
        
            // Replacing the list is harmless because Init runs only when the connection point is
            // null, which is also the only time the list is null.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        /// <summary>
        ///    <para> Initializes a new instance of the IVacuumAutoFloodModeEvents_EventProvider class. </para>
        /// </summary>
        public IVacuumAutoFloodModeEvents_EventProvider(Object container) {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer, so a provider never exists without a container.
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }
        /// <summary>
        /// Holding the monitor on the provider makes Init, Advise and the list update atomic with
        /// respect to the other add and remove methods and Dispose, which lock the same object.
        /// </summary>
        public void add_OnValueChanged(IVacuumAutoFloodModeEvents_OnValueChangedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }

                IVacuumAutoFloodModeEvents_SinkHelper helper = new IVacuumAutoFloodModeEvents_SinkHelper();
                int dwCookie = 0;
                // Advise registers the helper with the COM object and returns the cookie, which is
                // the only handle for undoing this registration later.
                this.m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                // The handler is stored after Advise, so a value-changed event that arrives in
                // between finds a null delegate and is ignored.
                helper.m_OnValueChangedDelegate = handler;
                // If Advise throws, the helper is never added to the list, and the finally block
                // still releases the monitor.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// A null list means nothing was added, or everything was removed or disposed, so the call
        /// does nothing.
        /// </summary>
        public void remove_OnValueChanged(IVacuumAutoFloodModeEvents_OnValueChangedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_aEventSinkHelpers != null) {
                    // limit is the count before removal. For example, with three helpers and a
                    // match at index 1, RemoveAt leaves two, Unadvise detaches that helper, limit
                    // 3 keeps the connection, and break ends the loop before the stale limit
                    // matters.
                    int limit = this.m_aEventSinkHelpers.Count;
                    int index = 0;

                    if (index < limit) {
                        do {
                            IVacuumAutoFloodModeEvents_SinkHelper helper = (IVacuumAutoFloodModeEvents_SinkHelper)this.m_aEventSinkHelpers[index];

                            // Delegate equality compares target and method. Only helpers created
                            // for this event have this field set, so helpers for other events
                            // never match. If the same handler was added twice, one call removes
                            // just the first.
                            if ((helper.m_OnValueChangedDelegate != null) && (helper.m_OnValueChangedDelegate.Equals(handler) != false)) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
        
                                // limit <= 1 means the removed helper was the last for any event.
                                // The connection point is released and both fields are nulled, so
                                // the next add reconnects through Init.
                                if (limit <= 1) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                    
                                    this.m_aEventSinkHelpers = null;
                                }

                                break;
                            }

                            index = (index + 1);
                        } while (index < limit);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same steps as add_OnValueChanged with a different delegate slot. Adding a handler here
        /// also creates the connection if no other event has done so.
        /// </summary>
        public void add_OnTargetValueChanged(IVacuumAutoFloodModeEvents_OnTargetValueChangedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }

                IVacuumAutoFloodModeEvents_SinkHelper helper = new IVacuumAutoFloodModeEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_OnTargetValueChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Searches the shared list, but the field test below skips every helper made for another
        /// event.
        /// </summary>
        public void remove_OnTargetValueChanged(IVacuumAutoFloodModeEvents_OnTargetValueChangedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_aEventSinkHelpers != null) {
                    int limit = this.m_aEventSinkHelpers.Count;
                    int index = 0;

                    if (index < limit) {
                        do {
                            IVacuumAutoFloodModeEvents_SinkHelper helper = (IVacuumAutoFloodModeEvents_SinkHelper)this.m_aEventSinkHelpers[index];

                            if ((helper.m_OnTargetValueChangedDelegate != null) && (helper.m_OnTargetValueChangedDelegate.Equals(handler) != false)) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
        
                                // Because limit counts helpers of every event, removing the last
                                // target-value handler keeps the connection while any other event
                                // still has one.
                                if (limit <= 1) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                    
                                    this.m_aEventSinkHelpers = null;
                                }

                                break;
                            }

                            index = (index + 1);
                        } while (index < limit);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// OnFinished handlers take no arguments, but they go through the same
        /// one-helper-per-handler registration.
        /// </summary>
        public void add_OnFinished(IVacuumAutoFloodModeEvents_OnFinishedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }

                IVacuumAutoFloodModeEvents_SinkHelper helper = new IVacuumAutoFloodModeEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_OnFinishedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// For example, if the list holds one value-changed helper and one finished helper,
        /// removing the finished handler sees limit 2. It unadvises that helper and leaves the
        /// connection point for the other.
        /// </summary>
        public void remove_OnFinished(IVacuumAutoFloodModeEvents_OnFinishedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_aEventSinkHelpers != null) {
                    int limit = this.m_aEventSinkHelpers.Count;
                    int index = 0;

                    if (index < limit) {
                        do {
                            IVacuumAutoFloodModeEvents_SinkHelper helper = (IVacuumAutoFloodModeEvents_SinkHelper)this.m_aEventSinkHelpers[index];

                            if ((helper.m_OnFinishedDelegate != null) && (helper.m_OnFinishedDelegate.Equals(handler) != false)) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
        
                                if (limit <= 1) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                    
                                    this.m_aEventSinkHelpers = null;
                                }

                                break;
                            }

                            index = (index + 1);
                        } while (index < limit);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// The controllable event gets its own helper and cookie, like every other event.
        /// </summary>
        public void add_OnControllableChanged(IVacuumAutoFloodModeEvents_OnControllableChangedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }

                IVacuumAutoFloodModeEvents_SinkHelper helper = new IVacuumAutoFloodModeEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_OnControllableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Each helper keeps its own cookie so that Unadvise below detaches exactly the
        /// registration made for this handler.
        /// </summary>
        public void remove_OnControllableChanged(IVacuumAutoFloodModeEvents_OnControllableChangedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_aEventSinkHelpers != null) {
                    int limit = this.m_aEventSinkHelpers.Count;
                    int index = 0;

                    if (index < limit) {
                        do {
                            IVacuumAutoFloodModeEvents_SinkHelper helper = (IVacuumAutoFloodModeEvents_SinkHelper)this.m_aEventSinkHelpers[index];

                            if ((helper.m_OnControllableChangedDelegate != null) && (helper.m_OnControllableChangedDelegate.Equals(handler) != false)) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
        
                                if (limit <= 1) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                    
                                    this.m_aEventSinkHelpers = null;
                                }

                                break;
                            }

                            index = (index + 1);
                        } while (index < limit);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers an abortable-flag handler. Several handlers on this event each get a separate
        /// helper, and the COM side calls each one.
        /// </summary>
        public void add_OnAbortableChanged(IVacuumAutoFloodModeEvents_OnAbortableChangedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }

                IVacuumAutoFloodModeEvents_SinkHelper helper = new IVacuumAutoFloodModeEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_OnAbortableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Scans from index 0, so with duplicate registrations the earliest added helper is removed
        /// first.
        /// </summary>
        public void remove_OnAbortableChanged(IVacuumAutoFloodModeEvents_OnAbortableChangedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_aEventSinkHelpers != null) {
                    int limit = this.m_aEventSinkHelpers.Count;
                    int index = 0;

                    if (index < limit) {
                        do {
                            IVacuumAutoFloodModeEvents_SinkHelper helper = (IVacuumAutoFloodModeEvents_SinkHelper)this.m_aEventSinkHelpers[index];

                            if ((helper.m_OnAbortableChangedDelegate != null) && (helper.m_OnAbortableChangedDelegate.Equals(handler) != false)) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
        
                                if (limit <= 1) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                    
                                    this.m_aEventSinkHelpers = null;
                                }

                                break;
                            }

                            index = (index + 1);
                        } while (index < limit);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Adds a handler for the allowed-state event, with its own Advise call and cookie.
        /// </summary>
        public void add_OnStateAllowedChanged(IVacuumAutoFloodModeEvents_OnStateAllowedChangedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }

                IVacuumAutoFloodModeEvents_SinkHelper helper = new IVacuumAutoFloodModeEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_OnStateAllowedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes at most one helper per call; a handler that was never added leaves the list and
        /// the connection untouched.
        /// </summary>
        public void remove_OnStateAllowedChanged(IVacuumAutoFloodModeEvents_OnStateAllowedChangedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_aEventSinkHelpers != null) {
                    int limit = this.m_aEventSinkHelpers.Count;
                    int index = 0;

                    if (index < limit) {
                        do {
                            IVacuumAutoFloodModeEvents_SinkHelper helper = (IVacuumAutoFloodModeEvents_SinkHelper)this.m_aEventSinkHelpers[index];

                            if ((helper.m_OnStateAllowedChangedDelegate != null) && (helper.m_OnStateAllowedChangedDelegate.Equals(handler) != false)) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
        
                                if (limit <= 1) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                    
                                    this.m_aEventSinkHelpers = null;
                                }

                                break;
                            }

                            index = (index + 1);
                        } while (index < limit);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Adds a handler for the disallowed-state event. It shares the lazy connection set up by
        /// whichever add ran first.
        /// </summary>
        public void add_OnStateDisallowedChanged(IVacuumAutoFloodModeEvents_OnStateDisallowedChangedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }

                IVacuumAutoFloodModeEvents_SinkHelper helper = new IVacuumAutoFloodModeEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_OnStateDisallowedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Only helpers whose disallowed-state field matches are candidates, so an allowed-state
        /// helper with the same handler is left alone.
        /// </summary>
        public void remove_OnStateDisallowedChanged(IVacuumAutoFloodModeEvents_OnStateDisallowedChangedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_aEventSinkHelpers != null) {
                    int limit = this.m_aEventSinkHelpers.Count;
                    int index = 0;

                    if (index < limit) {
                        do {
                            IVacuumAutoFloodModeEvents_SinkHelper helper = (IVacuumAutoFloodModeEvents_SinkHelper)this.m_aEventSinkHelpers[index];

                            if ((helper.m_OnStateDisallowedChangedDelegate != null) && (helper.m_OnStateDisallowedChangedDelegate.Equals(handler) != false)) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
        
                                if (limit <= 1) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                    
                                    this.m_aEventSinkHelpers = null;
                                }

                                break;
                            }

                            index = (index + 1);
                        } while (index < limit);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Error handlers receive the int code forwarded by the helper. Registration is otherwise
        /// identical to the other events.
        /// </summary>
        public void add_OnError(IVacuumAutoFloodModeEvents_OnErrorEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }

                IVacuumAutoFloodModeEvents_SinkHelper helper = new IVacuumAutoFloodModeEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_OnErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removing the last error handler disconnects only if no helper of any other event
        /// remains.
        /// </summary>
        public void remove_OnError(IVacuumAutoFloodModeEvents_OnErrorEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_aEventSinkHelpers != null) {
                    int limit = this.m_aEventSinkHelpers.Count;
                    int index = 0;

                    if (index < limit) {
                        do {
                            IVacuumAutoFloodModeEvents_SinkHelper helper = (IVacuumAutoFloodModeEvents_SinkHelper)this.m_aEventSinkHelpers[index];

                            if ((helper.m_OnErrorDelegate != null) && (helper.m_OnErrorDelegate.Equals(handler) != false)) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
        
                                if (limit <= 1) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                    
                                    this.m_aEventSinkHelpers = null;
                                }

                                break;
                            }

                            index = (index + 1);
                        } while (index < limit);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// The double underscore comes from the event name _OnSynchronizedChanged; this is the only
        /// add method that fills the helper's synchronized-changed field.
        /// </summary>
        public void add__OnSynchronizedChanged(IVacuumAutoFloodModeEvents__OnSynchronizedChangedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }

                IVacuumAutoFloodModeEvents_SinkHelper helper = new IVacuumAutoFloodModeEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m__OnSynchronizedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same search-and-unadvise steps as the other remove methods, matched on the
        /// synchronized-changed field.
        /// </summary>
        public void remove__OnSynchronizedChanged(IVacuumAutoFloodModeEvents__OnSynchronizedChangedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if (this.m_aEventSinkHelpers != null) {
                    int limit = this.m_aEventSinkHelpers.Count;
                    int index = 0;

                    if (index < limit) {
                        do {
                            IVacuumAutoFloodModeEvents_SinkHelper helper = (IVacuumAutoFloodModeEvents_SinkHelper)this.m_aEventSinkHelpers[index];

                            if ((helper.m__OnSynchronizedChangedDelegate != null) && (helper.m__OnSynchronizedChangedDelegate.Equals(handler) != false)) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
        
                                if (limit <= 1) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                    
                                    this.m_aEventSinkHelpers = null;
                                }

                                break;
                            }

                            index = (index + 1);
                        } while (index < limit);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unadvises every remaining helper, whatever its event, under the same monitor, then
        /// releases and clears the connection point. If nothing was added, or everything was
        /// removed, the connection point is null and only SuppressFinalize runs.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    // The loop reads the list directly; the lock keeps the add and remove methods
                    // from changing it from other threads during the loop.
                    foreach (IVacuumAutoFloodModeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Called outside the lock, after cleanup, whether or not there was anything to
            // release.
            System.GC.SuppressFinalize(this);
        }
    }
}
