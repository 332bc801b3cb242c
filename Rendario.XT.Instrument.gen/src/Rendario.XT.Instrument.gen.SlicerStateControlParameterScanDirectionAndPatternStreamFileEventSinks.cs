/*
 * Bridges COM connection-point events to .NET delegates for three event interfaces: slicer state
 * control, parameter scan direction and pattern stream file. Each sink helper implements an event
 * interface and forwards every callback to the matching delegate field it holds, dropping the call
 * when that field is null. Each event provider wraps a source object cast to
 * IConnectionPointContainer. The first handler added looks up the connection point; every add then
 * advises a new sink that holds just that one handler and records the returned cookie on it.
 * Removing the last sink, or calling Dispose, unadvises and releases the connection point, so a
 * later add looks it up again.
 */
namespace Rendario.XT.Instrument.gen {
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so COM reaches this sink only
    /// through the event interface it implements. FHidden marks the type as hidden in type-library
    /// browsers.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ISlicerStateControlEvents_SinkHelper : ISlicerStateControlEvents {
        
        /// <summary>
        /// Holds one delegate slot per event. The providers set exactly one slot per sink and leave
        /// the rest null. Because the connection point calls every advised sink for every event, a
        /// sink created for another event receives this callback too and drops it in the null
        /// check.
        /// </summary>
        public ISlicerStateControlEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        
        public ISlicerStateControlEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        
        public ISlicerStateControlEvents_OnFinishedEventHandler m_OnFinishedDelegate;
        
        public ISlicerStateControlEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        
        public ISlicerStateControlEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        
        public ISlicerStateControlEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        
        public ISlicerStateControlEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        
        public ISlicerStateControlEvents_OnErrorEventHandler m_OnErrorDelegate;
        
        /// <summary>
        /// The field and event names keep their leading underscore so they line up with the
        /// interface member _OnSynchronizedChanged.
        /// </summary>
        public ISlicerStateControlEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
        
        /// <summary>
        /// Holds the cookie returned by IConnectionPoint.Advise for this sink. It stays 0 until the
        /// provider stores the real value, and remove and Dispose pass it to Unadvise to detach
        /// exactly this sink.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Passes the state enum through unchanged. If no handler for this event is set on this
        /// sink, the call returns without doing anything.
        /// </summary>
        public void OnValueChanged(enSlicerControllerState state) {
            if ((this.m_OnValueChangedDelegate != null)) {
                this.m_OnValueChangedDelegate(state);
            }
        }
        
        /// <summary>
        /// Works like OnValueChanged, but through the target-value slot, so only a sink created by
        /// add_OnTargetValueChanged forwards it.
        /// </summary>
        public void OnTargetValueChanged(enSlicerControllerState state) {
            if ((this.m_OnTargetValueChangedDelegate != null)) {
                this.m_OnTargetValueChangedDelegate(state);
            }
        }
        
        /// <summary>
        /// Takes no arguments, so the delegate is called with none.
        /// </summary>
        public void OnFinished() {
            if ((this.m_OnFinishedDelegate != null)) {
                this.m_OnFinishedDelegate();
            }
        }
        
        /// <summary>
        /// Forwards the controllable flag as received. A sink without this slot set ignores the
        /// call.
        /// </summary>
        public void OnControllableChanged(bool controllable) {
            if ((this.m_OnControllableChangedDelegate != null)) {
                this.m_OnControllableChangedDelegate(controllable);
            }
        }
        
        /// <summary>
        /// Forwards the abortable flag as received. Only sinks created by add_OnAbortableChanged
        /// have this slot set.
        /// </summary>
        public void OnAbortableChanged(bool abortable) {
            if ((this.m_OnAbortableChangedDelegate != null)) {
                this.m_OnAbortableChangedDelegate(abortable);
            }
        }
        
        /// <summary>
        /// Allowed and disallowed state changes have separate slots and separate methods, so a
        /// handler for one never receives the other.
        /// </summary>
        public void OnStateAllowedChanged(enSlicerControllerState state) {
            if ((this.m_OnStateAllowedChangedDelegate != null)) {
                this.m_OnStateAllowedChangedDelegate(state);
            }
        }
        
        public void OnStateDisallowedChanged(enSlicerControllerState state) {
            if ((this.m_OnStateDisallowedChangedDelegate != null)) {
                this.m_OnStateDisallowedChangedDelegate(state);
            }
        }
        
        /// <summary>
        /// Passes the error code through as a raw int. The value is not interpreted or checked
        /// here.
        /// </summary>
        public void OnError(int errorCode) {
            if ((this.m_OnErrorDelegate != null)) {
                this.m_OnErrorDelegate(errorCode);
            }
        }
        
        /// <summary>
        /// Passes synchronized through as an int, not converted to bool, so a handler receives
        /// whatever integer the source sends.
        /// </summary>
        public void _OnSynchronizedChanged(int synchronized) {
            if ((this.m__OnSynchronizedChangedDelegate != null)) {
                this.m__OnSynchronizedChangedDelegate(synchronized);
            }
        }
        
        /// <summary>
        /// The constructor is internal, so only code in this assembly creates sinks. The explicit 0
        /// and null assignments match the field defaults, so a new sink forwards nothing until a
        /// provider fills in one slot and the cookie.
        /// </summary>
        internal ISlicerStateControlEvents_SinkHelper() {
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

    /// Helper class containing ISlicerStateControlEvents_SinkHelper and IConnectionPoint
    internal sealed class ISlicerStateControlEvents_EventProvider : ISlicerStateControlEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set once by the constructor and read only by Init to look up the connection point. The
        /// container itself is never released here.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Lists the sinks currently advised. It is null before the first add and after the last
        /// removal or Dispose, and Init replaces it with a new empty list.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means "not connected". Every add checks it and calls Init, and removal of the last
        /// sink or Dispose sets it back to null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Init asks the container for the connection point of the outgoing interface identified by
        /// tmpIID. It runs only when m_ConnectionPoint is null. Because the field is assigned only
        /// after FindConnectionPoint returns, a failing lookup throws and leaves the provider
        /// unconnected, so the next add tries again.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            // System.Guid(byte[]) requires exactly 16 bytes, and these form the interface ID
            // passed to FindConnectionPoint.
            System.Guid tmpIID = new System.Guid(new byte[] {
                        212,
                        116,
                        43,
                        179,
                        22,
                        108,
                        220,
                        74,
                        183,
                        176,
                        173,
                        205,
                        2,
                        67,
                        157,
                        122});
            // The ComTypes declaration returns void, so a failing HRESULT from the container
            // arrives as an exception instead of a null connection point.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            this.m_ConnectionPoint = tmpConnectionPoint;
            // Creating the list here keeps it paired with the connection point. Any earlier list
            // was already set to null when the connection was dropped.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each add creates its own sink and its own Advise, even for a handler already added.
        /// Adding the same delegate twice gives two sinks, two callbacks per event and a need for
        /// two removes.
        /// </summary>
        public void add_OnValueChanged(ISlicerStateControlEvents_OnValueChangedEventHandler handler) {
            // Every add, remove and Dispose locks on the provider instance itself, so the list and
            // connection point change under one monitor.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // One sink per handler lets remove find and unadvise this handler alone by its
                // cookie.
                ISlicerStateControlEvents_SinkHelper tmpSinkHelper = new gen.ISlicerStateControlEvents_SinkHelper();
                int tmpCookie = 0;
                // Advise runs before the delegate is assigned. An event raised in that short gap
                // reaches the sink with a null slot and is dropped. If Advise throws, the sink is
                // never added to the list.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                // The cookie must be stored on the sink, because remove and Dispose read it back
                // from the list to call Unadvise.
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnValueChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally {
                // Releasing the monitor in finally keeps the lock from staying held when Init or
                // Advise throws.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Searches the sinks in order and detaches the first one whose OnValueChanged delegate
        /// equals handler. Delegate equality compares target and method, so a new delegate built
        /// from the same instance method matches. With no match, or with no list, the call does
        /// nothing.
        /// </summary>
        public void remove_OnValueChanged(ISlicerStateControlEvents_OnValueChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1)) {
                        ISlicerStateControlEvents_SinkHelper tmpSinkHelper = ((ISlicerStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        // Skipping null slots avoids calling Equals on sinks that were created for
                        // other events.
                        if (((tmpSinkHelper.m_OnValueChangedDelegate != null) 
                                    && (tmpSinkHelper.m_OnValueChangedDelegate.Equals(handler) == true))) {
                            // The loop breaks right after RemoveAt, so the count captured before
                            // removal is never used to index past the shortened list.
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // tmpCount is the count before removal, so 1 means the list is now
                            // empty. For example, with two sinks, the first removal leaves the
                            // connection in place, and the second finds tmpCount 1 and releases
                            // it.
                            if ((tmpCount == 1)) {
                                // ReleaseComObject drops the runtime callable wrapper's reference
                                // to the connection point right away instead of waiting for
                                // garbage collection.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // With both fields null, the next add sees no connection point and
                                // calls Init, which looks it up again and builds a fresh list.
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as add_OnValueChanged, but the new sink carries only the target-value
        /// handler.
        /// </summary>
        public void add_OnTargetValueChanged(ISlicerStateControlEvents_OnTargetValueChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ISlicerStateControlEvents_SinkHelper tmpSinkHelper = new gen.ISlicerStateControlEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only this slot is set, so the sink forwards target-value changes and ignores the
                // other events it is also advised for.
                tmpSinkHelper.m_OnTargetValueChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches only sinks whose target-value slot equals handler, so a delegate added under
        /// another event is never removed by this method.
        /// </summary>
        public void remove_OnTargetValueChanged(ISlicerStateControlEvents_OnTargetValueChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1)) {
                        ISlicerStateControlEvents_SinkHelper tmpSinkHelper = ((ISlicerStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_OnTargetValueChangedDelegate != null) 
                                    && (tmpSinkHelper.m_OnTargetValueChangedDelegate.Equals(handler) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // As in the other removes, the connection point is released only when
                            // the sink just removed was the last one of any event type.
                            if ((tmpCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds a sink for OnFinished. The handler takes no arguments, and the lookup-on-first-add
        /// step is the same as for the other events.
        /// </summary>
        public void add_OnFinished(ISlicerStateControlEvents_OnFinishedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ISlicerStateControlEvents_SinkHelper tmpSinkHelper = new gen.ISlicerStateControlEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // The cookie is stored before the delegate, but both are set inside the lock, so a
                // concurrent remove never sees the sink in the list half-filled.
                tmpSinkHelper.m_OnFinishedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first sink whose OnFinished slot equals handler. All event types share one
        /// list, so the count check below counts sinks of every type.
        /// </summary>
        public void remove_OnFinished(ISlicerStateControlEvents_OnFinishedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1)) {
                        ISlicerStateControlEvents_SinkHelper tmpSinkHelper = ((ISlicerStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_OnFinishedDelegate != null) 
                                    && (tmpSinkHelper.m_OnFinishedDelegate.Equals(handler) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((tmpCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds a controllable-changed sink, which is advised on the same connection point as all
        /// the other event types.
        /// </summary>
        public void add_OnControllableChanged(ISlicerStateControlEvents_OnControllableChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ISlicerStateControlEvents_SinkHelper tmpSinkHelper = new gen.ISlicerStateControlEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // The handler receives the bool the source passes to OnControllableChanged,
                // unchanged.
                tmpSinkHelper.m_OnControllableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unmatched handlers are ignored silently, and no exception is thrown for a delegate that
        /// was never added.
        /// </summary>
        public void remove_OnControllableChanged(ISlicerStateControlEvents_OnControllableChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1)) {
                        ISlicerStateControlEvents_SinkHelper tmpSinkHelper = ((ISlicerStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_OnControllableChangedDelegate != null) 
                                    && (tmpSinkHelper.m_OnControllableChangedDelegate.Equals(handler) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((tmpCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds an abortable-changed sink and follows the same lock, Init and Advise order as the
        /// other adds.
        /// </summary>
        public void add_OnAbortableChanged(ISlicerStateControlEvents_OnAbortableChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ISlicerStateControlEvents_SinkHelper tmpSinkHelper = new gen.ISlicerStateControlEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnAbortableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only the first equal sink is detached. A second copy of the same handler stays advised
        /// until another remove call.
        /// </summary>
        public void remove_OnAbortableChanged(ISlicerStateControlEvents_OnAbortableChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1)) {
                        ISlicerStateControlEvents_SinkHelper tmpSinkHelper = ((ISlicerStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_OnAbortableChangedDelegate != null) 
                                    && (tmpSinkHelper.m_OnAbortableChangedDelegate.Equals(handler) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((tmpCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds a sink for state-allowed changes. A disallowed change uses a separate add method
        /// and its own slot.
        /// </summary>
        public void add_OnStateAllowedChanged(ISlicerStateControlEvents_OnStateAllowedChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ISlicerStateControlEvents_SinkHelper tmpSinkHelper = new gen.ISlicerStateControlEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnStateAllowedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes a state-allowed handler. Sinks for state-disallowed changes are never matched
        /// here, even when they hold the same delegate.
        /// </summary>
        public void remove_OnStateAllowedChanged(ISlicerStateControlEvents_OnStateAllowedChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1)) {
                        ISlicerStateControlEvents_SinkHelper tmpSinkHelper = ((ISlicerStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_OnStateAllowedChangedDelegate != null) 
                                    && (tmpSinkHelper.m_OnStateAllowedChangedDelegate.Equals(handler) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((tmpCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds a state-disallowed sink, with the connection point set up on first use.
        /// </summary>
        public void add_OnStateDisallowedChanged(ISlicerStateControlEvents_OnStateDisallowedChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ISlicerStateControlEvents_SinkHelper tmpSinkHelper = new gen.ISlicerStateControlEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnStateDisallowedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches only the state-disallowed slot and otherwise works like the other removes.
        /// </summary>
        public void remove_OnStateDisallowedChanged(ISlicerStateControlEvents_OnStateDisallowedChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1)) {
                        ISlicerStateControlEvents_SinkHelper tmpSinkHelper = ((ISlicerStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_OnStateDisallowedChangedDelegate != null) 
                                    && (tmpSinkHelper.m_OnStateDisallowedChangedDelegate.Equals(handler) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((tmpCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds an error sink. The handler gets the raw int error code from the source.
        /// </summary>
        public void add_OnError(ISlicerStateControlEvents_OnErrorEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ISlicerStateControlEvents_SinkHelper tmpSinkHelper = new gen.ISlicerStateControlEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // A sink created here forwards OnError only, and the state and flag callbacks it
                // also receives are dropped.
                tmpSinkHelper.m_OnErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removing the last sink of any type releases the connection point, even if the handlers
        /// were added for different events.
        /// </summary>
        public void remove_OnError(ISlicerStateControlEvents_OnErrorEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1)) {
                        ISlicerStateControlEvents_SinkHelper tmpSinkHelper = ((ISlicerStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_OnErrorDelegate != null) 
                                    && (tmpSinkHelper.m_OnErrorDelegate.Equals(handler) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((tmpCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds a sink for _OnSynchronizedChanged. The handler receives the int value untouched.
        /// </summary>
        public void add__OnSynchronizedChanged(ISlicerStateControlEvents__OnSynchronizedChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ISlicerStateControlEvents_SinkHelper tmpSinkHelper = new gen.ISlicerStateControlEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // The double-underscore slot is the only one set, matching the event's name as it
                // stands.
                tmpSinkHelper.m__OnSynchronizedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Like the other removes, this detaches the first equal handler, and when it was the sole
        /// sink, it releases the connection point.
        /// </summary>
        public void remove__OnSynchronizedChanged(ISlicerStateControlEvents__OnSynchronizedChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1)) {
                        ISlicerStateControlEvents_SinkHelper tmpSinkHelper = ((ISlicerStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m__OnSynchronizedChangedDelegate != null) 
                                    && (tmpSinkHelper.m__OnSynchronizedChangedDelegate.Equals(handler) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // tmpCount equal to 1 means this removal emptied the list, so the
                            // connection point and list are cleared for a later Init.
                            if ((tmpCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only casts and stores the source. For a COM object, the cast queries for
        /// IConnectionPointContainer and throws InvalidCastException if the source lacks it. No
        /// connection is made until the first add.
        /// </summary>
        public ISlicerStateControlEvents_EventProvider(object source) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(source));
        }
        
        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose() {
            // Takes the same monitor as add and remove, so disposal does not interleave with a
            // registration in progress.
            lock (this) {
                // When nothing is connected, because no handler was added or all were removed,
                // this part is skipped. That makes a second Dispose call a no-op apart from
                // SuppressFinalize.
                if (m_ConnectionPoint != null) {
                    // Each remaining sink is unadvised by its own cookie before the connection
                    // point is released, so the source stops calling them.
                    foreach (ISlicerStateControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // Releases the wrapper's reference once all sinks are detached, as the last
                    // remove does.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // This runs outside the lock and on every call, whether or not a connection point
            // existed.
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Has the same interop attributes as the slicer sink, so COM sees only the scan-direction
    /// event interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IParameterScanDirectionEvents_SinkHelper : IParameterScanDirectionEvents {
        
        /// <summary>
        /// The single delegate slot, set by add_OnValueChanged of the scan-direction provider.
        /// </summary>
        public IParameterScanDirectionEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        
        /// <summary>
        /// The Advise cookie, 0 until the provider stores it, used later for Unadvise.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Forwards the direction enum value unchanged, or does nothing when no handler is set.
        /// </summary>
        public void OnValueChanged(enParameterScanDirection direction) {
            if ((this.m_OnValueChangedDelegate != null)) {
                this.m_OnValueChangedDelegate(direction);
            }
        }
        
        /// <summary>
        /// Internal constructor. The explicit resets match field defaults, so the sink is inert
        /// until filled in.
        /// </summary>
        internal IParameterScanDirectionEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnValueChangedDelegate = null;
        }
    }

    /// Helper class containing IParameterScanDirectionEvents_SinkHelper and IConnectionPoint
    internal sealed class IParameterScanDirectionEvents_EventProvider : IParameterScanDirectionEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set by the constructor and read only by Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds the advised sinks. It is null before the first add and after the last removal or
        /// Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means unconnected, which makes the next add call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the scan-direction connection point and starts a new sink list. It is assigned
        /// only after a successful lookup, so a failure leaves the provider unconnected.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            // Exactly 16 bytes, as System.Guid(byte[]) requires, forming the outgoing interface
            // ID.
            System.Guid tmpIID = new System.Guid(new byte[] {
                        235,
                        189,
                        73,
                        84,
                        140,
                        230,
                        206,
                        64,
                        178,
                        252,
                        235,
                        136,
                        185,
                        201,
                        104,
                        115});
            // A failing HRESULT from the container surfaces as an exception through the ComTypes
            // declaration.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            this.m_ConnectionPoint = tmpConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Every call advises a new sink, so a handler added twice runs twice per event until
        /// removed twice.
        /// </summary>
        public void add_OnValueChanged(IParameterScanDirectionEvents_OnValueChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IParameterScanDirectionEvents_SinkHelper tmpSinkHelper = new gen.IParameterScanDirectionEvents_SinkHelper();
                int tmpCookie = 0;
                // The cookie from Advise is kept on the sink so remove and Dispose can detach it
                // later.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnValueChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first sink whose delegate equals handler, using delegate equality on target
        /// and method. It does nothing if there is no match or no list.
        /// </summary>
        public void remove_OnValueChanged(IParameterScanDirectionEvents_OnValueChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    for (int tmpIndex = 0; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1)) {
                        IParameterScanDirectionEvents_SinkHelper tmpSinkHelper = ((IParameterScanDirectionEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_OnValueChangedDelegate != null) 
                                    && (tmpSinkHelper.m_OnValueChangedDelegate.Equals(handler) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // tmpCount is the count before RemoveAt, so 1 means the list is now
                            // empty, and the connection point is released and cleared.
                            if ((tmpCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Casting the source to IConnectionPointContainer throws InvalidCastException if it is not
        /// one. Lookup waits until the first add.
        /// </summary>
        public IParameterScanDirectionEvents_EventProvider(object source) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(source));
        }
        
        /// <summary>
        /// Unadvises every remaining sink by cookie, releases the connection point and clears both
        /// fields under the instance lock. A repeated call finds nothing connected.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    foreach (IParameterScanDirectionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// The pattern stream file sink uses the same interop attributes and has one slot per event:
    /// error and state changed.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IPatternStreamFileEvents_SinkHelper : IPatternStreamFileEvents {
        
        /// <summary>
        /// Set to forward OnError. Left null on a sink created only for state changes.
        /// </summary>
        public IPatternStreamFileEvents_OnErrorEventHandler m_OnErrorDelegate;
        
        /// <summary>
        /// Set to forward OnStateChanged. Left null on a sink created only for errors.
        /// </summary>
        public IPatternStreamFileEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        
        /// <summary>
        /// The cookie from Advise, 0 until stored, used when detaching this sink.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Passes the raw int error code to the handler, or does nothing when no handler is set.
        /// </summary>
        public void OnError(int errorCode) {
            if ((this.m_OnErrorDelegate != null)) {
                this.m_OnErrorDelegate(errorCode);
            }
        }
        
        /// <summary>
        /// Passes the pattern state enum through unchanged.
        /// </summary>
        public void OnStateChanged(enPatternState state) {
            if ((this.m_OnStateChangedDelegate != null)) {
                this.m_OnStateChangedDelegate(state);
            }
        }
        
        /// <summary>
        /// The internal constructor leaves both slots null and the cookie 0, so the sink forwards
        /// nothing until configured.
        /// </summary>
        internal IPatternStreamFileEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnErrorDelegate = null;
            this.m_OnStateChangedDelegate = null;
        }
    }
}
