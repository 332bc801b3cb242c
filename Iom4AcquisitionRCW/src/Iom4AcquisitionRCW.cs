/*
 * Connects COM connection-point events to .NET delegates for six event interfaces, using one sink
 * helper class and one event provider class per interface. A provider is built around a
 * connection-point container, and the first handler added makes it look up the matching connection
 * point by a fixed interface GUID. Each added handler gets its own sink helper, which is advised
 * on that connection point and kept with its cookie in a list shared by all of that provider's
 * events. When the source calls the sink, the helper invokes its stored delegate. Removing the
 * last helper, or calling Dispose, releases the connection point, so a later add starts over with
 * a fresh lookup.
 */
namespace Iom4AcquisitionRCW {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The COM-facing sink for the operational temperature events. FHidden hides it in the type
    /// library, and ClassInterfaceType.None generates no class interface, so COM reaches it only
    /// through the event interface it implements. The provider creates one instance per added
    /// handler and sets only one of the two delegate fields, so the other event method on that
    /// instance does nothing.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class IOperationalTemperatureEvents_SinkHelper : IOperationalTemperatureEvents {
        
        /// <summary>
        /// Target of TemperatureStateChanged calls; stays null on helpers created for
        /// OptimalTemperatureNotReached.
        /// </summary>
        public IOperationalTemperatureEvents_TemperatureStateChangedEventHandler m_TemperatureStateChangedDelegate;
        
        /// <summary>
        /// Target of OptimalTemperatureNotReached calls; stays null on helpers created for
        /// TemperatureStateChanged.
        /// </summary>
        public IOperationalTemperatureEvents_OptimalTemperatureNotReachedEventHandler m_OptimalTemperatureNotReachedDelegate;
        
        /// <summary>
        /// Connection cookie returned by Advise; Unadvise needs this exact value to disconnect the
        /// helper. It is 0 until the provider stores the result of Advise.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Called by the event source through the connection point. With no delegate set the call
        /// returns without effect, so a helper made for the other event ignores this one.
        /// </summary>
        public void TemperatureStateChanged(TemperatureState temperatureState) {
            if ((this.m_TemperatureStateChangedDelegate != null)) {
                this.m_TemperatureStateChangedDelegate(temperatureState);
                return;
            }
        }
        
        /// <summary>
        /// Same forwarding rule as TemperatureStateChanged, for the event that carries no argument.
        /// </summary>
        public void OptimalTemperatureNotReached() {
            if ((this.m_OptimalTemperatureNotReachedDelegate != null)) {
                this.m_OptimalTemperatureNotReachedDelegate();
                return;
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly, such as the provider, creates helpers; the
        /// fields start empty and are filled after Advise.
        /// </summary>
        internal IOperationalTemperatureEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_TemperatureStateChangedDelegate = null;
            this.m_OptimalTemperatureNotReachedDelegate = null;
        }
    }
    
    internal sealed partial class IOperationalTemperatureEvents_EventProvider : IOperationalTemperatureEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Holds the container passed to the constructor without keeping it alive
        /// (trackResurrection is false). Init reads Target, which is null once the container has
        /// been collected, so the connection point can only be looked up while the container still
        /// exists.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Every advised helper of this provider, for both events, in the order added. Null before
        /// the first add and again after the last removal or Dispose; the remove methods treat null
        /// as nothing to remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// The connection point found by Init. Null also serves as the not-initialised flag: each
        /// add method calls Init when it is null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for this event interface and starts an empty helper list.
        /// Called only from the add methods while they hold the lock on this provider.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // IID of the outgoing event interface, built from its 16 raw bytes;
            // FindConnectionPoint matches on this value.
            System.Guid tempGUID = new System.Guid(new byte[] {
                        144,
                        253,
                        32,
                        186,
                        37,
                        135,
                        36,
                        65,
                        147,
                        175,
                        32,
                        42,
                        250,
                        20,
                        90,
                        168});
            // Casts the weak target back to the container; the constructor already required the
            // object to implement this interface.
            System.Runtime.InteropServices.ComTypes.IConnectionPointContainer CPC = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target));
            // Standard COM lookup of an outgoing interface by its IID. A failing HRESULT surfaces
            // as an exception, in which case m_ConnectionPoint stays null and the next add tries
            // again.
            CPC.FindConnectionPoint(ref tempGUID, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            // Set only after the connection point was stored, so the list is non-null whenever
            // m_ConnectionPoint is.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Event add accessor. Each call connects a new helper, so adding the same handler twice
        /// gives two connections and two calls per event. Example: the first add runs Init, Advise
        /// returns a cookie, say 1, and the list becomes [h1]; a second add skips Init and gives
        /// [h1, h2] with a second cookie.
        /// </summary>
        public void add_TemperatureStateChanged(IOperationalTemperatureEvents_TemperatureStateChangedEventHandler handler) {
            IOperationalTemperatureEvents_SinkHelper SinkHelper;
            int cookie;
            bool lockTaken = false;
            try {
                // Monitor.Enter with lockTaken sets the flag only once the lock is held, so the
                // finally block never exits a monitor it did not enter. Dispose locks the same
                // object, so adds, removes and Dispose run one at a time.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Lazy setup: the first add, or the first after the last handler was removed or
                // after Dispose, finds the connection point and creates the list.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SinkHelper = new IOperationalTemperatureEvents_SinkHelper();
                cookie = 0;
                // Advise hands the helper to the event source and returns the cookie. If it
                // throws, the helper is neither stored nor listed, and the finally block still
                // releases the lock.
                this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                // A null handler is stored as is; its helper then ignores every callback, and no
                // remove call can match it because the remove loop skips null delegates.
                SinkHelper.m_TemperatureStateChangedDelegate = handler;
                // Remove and Dispose find cookies only through this list, so a helper must be
                // listed to be disconnected later.
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Event remove accessor. Matches by delegate equality (same target and method list), not
        /// by reference. A handler that was never added, or a call before any add, changes nothing.
        /// </summary>
        public void remove_TemperatureStateChanged(IOperationalTemperatureEvents_TemperatureStateChangedEventHandler handler) {
            int count;
            int index;
            IOperationalTemperatureEvents_SinkHelper SinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Null means no helper is connected, either before the first add or after the
                // connection point was released.
                if ((this.m_aEventSinkHelpers != null)) {
                    // Size before removal, counting helpers of both events; used below to tell
                    // whether this was the last helper.
                    count = this.m_aEventSinkHelpers.Count;
                    for (index = 0; (index < count); index = (index + 1)) {
                        SinkHelper = ((IOperationalTemperatureEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Helpers created for OptimalTemperatureNotReached have a null delegate
                        // here and are skipped.
                        if (((SinkHelper.m_TemperatureStateChangedDelegate != null) 
                                    && SinkHelper.m_TemperatureStateChangedDelegate.Equals(handler))) {
                            // The loop breaks right after this removal, so the shifted indices are
                            // never read.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Tells the source to stop calling this helper, identified by the
                            // cookie stored at add time.
                            this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            // count <= 1 means the list held only this helper and is now empty.
                            // Example: with [temperature helper, optimal helper], removing the
                            // temperature handler sees count 2 and keeps the connection point; a
                            // later removal of the optimal handler sees count 1 and releases it.
                            if ((count <= 1)) {
                                // Drops this wrapper's reference to the connection point; nulling
                                // both fields returns the provider to its initial state, so the
                                // next add runs Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Only the first match is removed, so a handler added twice needs two
                            // remove calls.
                            break;
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same steps as add_TemperatureStateChanged, but the new helper gets only the
        /// OptimalTemperatureNotReached delegate; helpers for both events share one list and one
        /// connection point.
        /// </summary>
        public void add_OptimalTemperatureNotReached(IOperationalTemperatureEvents_OptimalTemperatureNotReachedEventHandler handler) {
            IOperationalTemperatureEvents_SinkHelper SinkHelper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SinkHelper = new IOperationalTemperatureEvents_SinkHelper();
                cookie = 0;
                // Each helper gets its own cookie even though both events go through the same
                // connection point.
                this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_OptimalTemperatureNotReachedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Mirror of remove_TemperatureStateChanged, matching on the OptimalTemperatureNotReached
        /// delegate.
        /// </summary>
        public void remove_OptimalTemperatureNotReached(IOperationalTemperatureEvents_OptimalTemperatureNotReachedEventHandler handler) {
            int count;
            int index;
            IOperationalTemperatureEvents_SinkHelper SinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    for (index = 0; (index < count); index = (index + 1)) {
                        SinkHelper = ((IOperationalTemperatureEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((SinkHelper.m_OptimalTemperatureNotReachedDelegate != null) 
                                    && SinkHelper.m_OptimalTemperatureNotReachedDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            // count covers the shared list, so the connection point is released
                            // only when no helper of either event remains.
                            if ((count <= 1)) {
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
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException when the object does not implement
        /// IConnectionPointContainer. Nothing is connected until the first add.
        /// </summary>
        public IOperationalTemperatureEvents_EventProvider(object container) {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }
        
        /// <summary>
        /// Unadvises every listed helper, whichever event it serves, then releases the connection
        /// point. When nothing is connected (no add yet, last handler removed, or a repeated
        /// Dispose) nothing happens inside the lock.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if (this.m_ConnectionPoint != null) {
                    // The list is non-null here because Init sets both fields and every release
                    // path clears both.
                    foreach (IOperationalTemperatureEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // After this the fields match the never-initialised state, so an add after
                    // Dispose runs Init again.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Tells the runtime not to run a finalizer for this object; reached whether or not
            // anything was connected.
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Sink for the temperature warning event, with a single delegate; one instance is created per
    /// handler added through ITemperatureWarningEvents_EventProvider.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class ITemperatureWarningEvents_SinkHelper : ITemperatureWarningEvents {
        
        /// <summary>
        /// Called by FrozenCoolingSystem; when null the call is ignored.
        /// </summary>
        public ITemperatureWarningEvents_FrozenCoolingSystemEventHandler m_FrozenCoolingSystemDelegate;
        
        /// <summary>
        /// Cookie from Advise, read by the remove method and Dispose for Unadvise.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Forwards the COM callback to the stored delegate, if one is set.
        /// </summary>
        public void FrozenCoolingSystem() {
            if ((this.m_FrozenCoolingSystemDelegate != null)) {
                this.m_FrozenCoolingSystemDelegate();
                return;
            }
        }
        
        /// <summary>
        /// Starts unconnected; the provider sets the cookie and delegate after Advise.
        /// </summary>
        internal ITemperatureWarningEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_FrozenCoolingSystemDelegate = null;
        }
    }
    
    internal sealed partial class ITemperatureWarningEvents_EventProvider : ITemperatureWarningEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Weak reference to the container, read only by Init, so the provider does not keep the
        /// container alive.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Connected helpers. With a single event here, count &lt;= 1 in the remove method means
        /// the last FrozenCoolingSystem handler is being removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null before Init and after release; the add method uses null as its trigger for Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Finds this interface's connection point and starts an empty helper list; runs under the
        /// provider lock from the add method.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // 16-byte IID of the warning event interface, passed to FindConnectionPoint.
            System.Guid tempGUID = new System.Guid(new byte[] {
                        170,
                        214,
                        109,
                        153,
                        217,
                        111,
                        95,
                        74,
                        153,
                        237,
                        5,
                        72,
                        7,
                        184,
                        201,
                        110});
            System.Runtime.InteropServices.ComTypes.IConnectionPointContainer CPC = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target));
            // An exception here leaves m_ConnectionPoint null, so the provider stays uninitialised
            // and the next add retries.
            CPC.FindConnectionPoint(ref tempGUID, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes one handler under the lock: initialise if needed, create a helper, Advise,
        /// record cookie and delegate, then list the helper.
        /// </summary>
        public void add_FrozenCoolingSystem(ITemperatureWarningEvents_FrozenCoolingSystemEventHandler handler) {
            ITemperatureWarningEvents_SinkHelper SinkHelper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SinkHelper = new ITemperatureWarningEvents_SinkHelper();
                cookie = 0;
                // The cookie is returned through the out parameter and is specific to this
                // helper's connection.
                this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_FrozenCoolingSystemDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Disconnects the first helper holding an equal delegate. Example: with [h1, h2] for
        /// handlers A and B, removing B finds index 1, unadvises h2's cookie and keeps the
        /// connection point because count was 2.
        /// </summary>
        public void remove_FrozenCoolingSystem(ITemperatureWarningEvents_FrozenCoolingSystemEventHandler handler) {
            int count;
            int index;
            ITemperatureWarningEvents_SinkHelper SinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    for (index = 0; (index < count); index = (index + 1)) {
                        SinkHelper = ((ITemperatureWarningEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((SinkHelper.m_FrozenCoolingSystemDelegate != null) 
                                    && SinkHelper.m_FrozenCoolingSystemDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            // Last helper gone: release the connection point and clear both fields
                            // so the provider returns to its initial state.
                            if ((count <= 1)) {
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
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Requires an IConnectionPointContainer; the cast throws otherwise.
        /// </summary>
        public ITemperatureWarningEvents_EventProvider(object container) {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }
        
        /// <summary>
        /// Disconnects all helpers and releases the connection point under the same lock the
        /// accessors use; does nothing when no connection point is held.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if (this.m_ConnectionPoint != null) {
                    foreach (ITemperatureWarningEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Sink for operational status changes; one instance per handler added through
    /// IOperationalStatusEvents_EventProvider.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class IOperationalStatusEvents_SinkHelper : IOperationalStatusEvents {
        
        /// <summary>
        /// Receives the OperationalStatusInfo argument exactly as the COM call passes it.
        /// </summary>
        public IOperationalStatusEvents_IsOperationalChangedEventHandler m_IsOperationalChangedDelegate;
        
        public int m_dwCookie;
        
        /// <summary>
        /// Passes statusInfo straight to the delegate; with no delegate nothing happens.
        /// </summary>
        public void IsOperationalChanged(OperationalStatusInfo statusInfo) {
            if ((this.m_IsOperationalChangedDelegate != null)) {
                this.m_IsOperationalChangedDelegate(statusInfo);
                return;
            }
        }
        
        /// <summary>
        /// Cookie and delegate are filled in by the provider after Advise.
        /// </summary>
        internal IOperationalStatusEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_IsOperationalChangedDelegate = null;
        }
    }
    
    internal sealed partial class IOperationalStatusEvents_EventProvider : IOperationalStatusEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Weak reference to the container; Init casts its Target back when the first handler is
        /// added.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Helpers in the order added; null whenever no connection point is held.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Non-null only between a successful Init and the next release.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Same lookup as the other providers, using this interface's IID.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Guid tempGUID = new System.Guid(new byte[] {
                        113,
                        233,
                        40,
                        239,
                        228,
                        89,
                        212,
                        74,
                        145,
                        18,
                        133,
                        175,
                        149,
                        128,
                        207,
                        44});
            System.Runtime.InteropServices.ComTypes.IConnectionPointContainer CPC = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target));
            CPC.FindConnectionPoint(ref tempGUID, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each call adds one helper and one connection; Init runs only when no connection point is
        /// held.
        /// </summary>
        public void add_IsOperationalChanged(IOperationalStatusEvents_IsOperationalChangedEventHandler handler) {
            IOperationalStatusEvents_SinkHelper SinkHelper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SinkHelper = new IOperationalStatusEvents_SinkHelper();
                cookie = 0;
                // The helper is what the source calls; the cookie identifies this connection for
                // Unadvise later.
                this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_IsOperationalChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first matching subscription; when the list held only that helper it also
        /// releases the connection point, so a later add looks it up again.
        /// </summary>
        public void remove_IsOperationalChanged(IOperationalStatusEvents_IsOperationalChangedEventHandler handler) {
            int count;
            int index;
            IOperationalStatusEvents_SinkHelper SinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Skipped when nothing is connected, so removing before any add does nothing.
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    for (index = 0; (index < count); index = (index + 1)) {
                        SinkHelper = ((IOperationalStatusEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((SinkHelper.m_IsOperationalChangedDelegate != null) 
                                    && SinkHelper.m_IsOperationalChangedDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            // Example: one handler added then removed gives count 1, so the
                            // connection point is released and both fields are cleared.
                            if ((count <= 1)) {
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
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// The cast throws for an object without IConnectionPointContainer; no connection is made
        /// yet.
        /// </summary>
        public IOperationalStatusEvents_EventProvider(object container) {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }
        
        /// <summary>
        /// Unadvises each helper with its cookie, releases the connection point and clears both
        /// fields, all under the accessor lock.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if (this.m_ConnectionPoint != null) {
                    foreach (IOperationalStatusEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Sink for insertion state changes; the provider creates one per added handler and advises it
    /// on the connection point.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class IInsertableDeviceEvents_SinkHelper : IInsertableDeviceEvents {
        
        /// <summary>
        /// Called with the insertion state from the source; null means callbacks are ignored.
        /// </summary>
        public IInsertableDeviceEvents_InsertionStateChangedEventHandler m_InsertionStateChangedDelegate;
        
        /// <summary>
        /// Cookie used by the provider to unadvise this helper.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Forwards insertState unchanged to the stored delegate.
        /// </summary>
        public void InsertionStateChanged(InsertionState insertState) {
            if ((this.m_InsertionStateChangedDelegate != null)) {
                this.m_InsertionStateChangedDelegate(insertState);
                return;
            }
        }
        
        internal IInsertableDeviceEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_InsertionStateChangedDelegate = null;
        }
    }
    
    internal sealed partial class IInsertableDeviceEvents_EventProvider : IInsertableDeviceEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Held weakly so the provider does not extend the container's lifetime.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Shared by add, remove and Dispose, always accessed under the lock on this provider.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Lazy lookup of this interface's connection point, run only by the add method.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Guid tempGUID = new System.Guid(new byte[] {
                        245,
                        10,
                        173,
                        70,
                        61,
                        229,
                        142,
                        76,
                        136,
                        105,
                        222,
                        11,
                        183,
                        115,
                        211,
                        232});
            System.Runtime.InteropServices.ComTypes.IConnectionPointContainer CPC = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target));
            // Any exception propagates out of the add method after its finally block releases the
            // lock.
            CPC.FindConnectionPoint(ref tempGUID, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes one handler; adding the same handler twice makes two helpers, and the handler
        /// runs twice per event.
        /// </summary>
        public void add_InsertionStateChanged(IInsertableDeviceEvents_InsertionStateChangedEventHandler handler) {
            IInsertableDeviceEvents_SinkHelper SinkHelper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SinkHelper = new IInsertableDeviceEvents_SinkHelper();
                cookie = 0;
                // Advise must succeed before the helper is listed, so every listed helper holds a
                // real cookie.
                this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_InsertionStateChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Finds the first helper whose delegate equals the handler, unadvises it and removes it
        /// from the list.
        /// </summary>
        public void remove_InsertionStateChanged(IInsertableDeviceEvents_InsertionStateChangedEventHandler handler) {
            int count;
            int index;
            IInsertableDeviceEvents_SinkHelper SinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    for (index = 0; (index < count); index = (index + 1)) {
                        SinkHelper = ((IInsertableDeviceEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Delegate equality, so a separately created delegate for the same method
                        // and target also matches.
                        if (((SinkHelper.m_InsertionStateChangedDelegate != null) 
                                    && SinkHelper.m_InsertionStateChangedDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            // Releasing only on the last helper keeps the connection point for the
                            // remaining subscriptions.
                            if ((count <= 1)) {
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
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Stores the container weakly; the cast throws if it is not an IConnectionPointContainer.
        /// </summary>
        public IInsertableDeviceEvents_EventProvider(object container) {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }
        
        /// <summary>
        /// Disconnects all subscriptions; afterwards the provider behaves as if newly constructed.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if (this.m_ConnectionPoint != null) {
                    foreach (IInsertableDeviceEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Sink for the two vacuum-seal warning events. Like the operational temperature helper, each
    /// instance carries only the delegate for the event it was added for, so the other method is a
    /// no-op on that instance.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class IInsertableDeviceWarningEvents_SinkHelper : IInsertableDeviceWarningEvents {
        
        /// <summary>
        /// Set only on helpers created by add_OpenVacuumSealFailed.
        /// </summary>
        public IInsertableDeviceWarningEvents_OpenVacuumSealFailedEventHandler m_OpenVacuumSealFailedDelegate;
        
        /// <summary>
        /// Set only on helpers created by add_CloseVacuumSealFailed.
        /// </summary>
        public IInsertableDeviceWarningEvents_CloseVacuumSealFailedEventHandler m_CloseVacuumSealFailedDelegate;
        
        /// <summary>
        /// Cookie of this helper's own connection, separate from helpers of the other event.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Invokes the open-seal delegate if set; otherwise the call is ignored.
        /// </summary>
        public void OpenVacuumSealFailed() {
            if ((this.m_OpenVacuumSealFailedDelegate != null)) {
                this.m_OpenVacuumSealFailedDelegate();
                return;
            }
        }
        
        /// <summary>
        /// Invokes the close-seal delegate if set; otherwise the call is ignored.
        /// </summary>
        public void CloseVacuumSealFailed() {
            if ((this.m_CloseVacuumSealFailedDelegate != null)) {
                this.m_CloseVacuumSealFailedDelegate();
                return;
            }
        }
        
        /// <summary>
        /// Both delegates start null; the provider sets exactly one of them.
        /// </summary>
        internal IInsertableDeviceWarningEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OpenVacuumSealFailedDelegate = null;
            this.m_CloseVacuumSealFailedDelegate = null;
        }
    }
    
    internal sealed partial class IInsertableDeviceWarningEvents_EventProvider : IInsertableDeviceWarningEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Weak reference to the container, used only by Init.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Holds helpers of both events together; its Count decides when the connection point is
        /// released.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// One connection point serves both events; null before Init and after release.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for the vacuum-seal warning interface and starts an empty
        /// list.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Guid tempGUID = new System.Guid(new byte[] {
                        22,
                        192,
                        180,
                        26,
                        40,
                        82,
                        234,
                        76,
                        153,
                        150,
                        89,
                        110,
                        80,
                        143,
                        90,
                        124});
            System.Runtime.InteropServices.ComTypes.IConnectionPointContainer CPC = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target));
            // A failure here propagates to the add method that called Init.
            CPC.FindConnectionPoint(ref tempGUID, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Adds a helper carrying only the OpenVacuumSealFailed delegate; initialises the shared
        /// connection point if none is held.
        /// </summary>
        public void add_OpenVacuumSealFailed(IInsertableDeviceWarningEvents_OpenVacuumSealFailedEventHandler handler) {
            IInsertableDeviceWarningEvents_SinkHelper SinkHelper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SinkHelper = new IInsertableDeviceWarningEvents_SinkHelper();
                cookie = 0;
                // Every add, for either event, creates its own connection with its own cookie.
                this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_OpenVacuumSealFailedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first helper whose OpenVacuumSealFailed delegate equals the handler; helpers
        /// for the close event are skipped.
        /// </summary>
        public void remove_OpenVacuumSealFailed(IInsertableDeviceWarningEvents_OpenVacuumSealFailedEventHandler handler) {
            int count;
            int index;
            IInsertableDeviceWarningEvents_SinkHelper SinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    for (index = 0; (index < count); index = (index + 1)) {
                        SinkHelper = ((IInsertableDeviceWarningEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((SinkHelper.m_OpenVacuumSealFailedDelegate != null) 
                                    && SinkHelper.m_OpenVacuumSealFailedDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            // Example: with one open helper and one close helper, removing the
                            // open handler sees count 2, so the close handler keeps receiving
                            // calls.
                            if ((count <= 1)) {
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
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Adds a helper carrying only the CloseVacuumSealFailed delegate, sharing the list and
        /// connection point with open-seal helpers.
        /// </summary>
        public void add_CloseVacuumSealFailed(IInsertableDeviceWarningEvents_CloseVacuumSealFailedEventHandler handler) {
            IInsertableDeviceWarningEvents_SinkHelper SinkHelper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SinkHelper = new IInsertableDeviceWarningEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                // The open-seal delegate on this helper stays null, so open-seal calls to it do
                // nothing.
                SinkHelper.m_CloseVacuumSealFailedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Mirror of remove_OpenVacuumSealFailed, matching on the CloseVacuumSealFailed delegate.
        /// </summary>
        public void remove_CloseVacuumSealFailed(IInsertableDeviceWarningEvents_CloseVacuumSealFailedEventHandler handler) {
            int count;
            int index;
            IInsertableDeviceWarningEvents_SinkHelper SinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    for (index = 0; (index < count); index = (index + 1)) {
                        SinkHelper = ((IInsertableDeviceWarningEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((SinkHelper.m_CloseVacuumSealFailedDelegate != null) 
                                    && SinkHelper.m_CloseVacuumSealFailedDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            // Releases only when no helper of either event remains in the shared
                            // list.
                            if ((count <= 1)) {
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
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Requires an IConnectionPointContainer; no connection point is looked up until the first
        /// add.
        /// </summary>
        public IInsertableDeviceWarningEvents_EventProvider(object container) {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }
        
        /// <summary>
        /// Unadvises helpers of both events, then releases the shared connection point.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if (this.m_ConnectionPoint != null) {
                    foreach (IInsertableDeviceWarningEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Sink for shutter selection changes; one instance per handler added through
    /// IBlankerShutterControlEvents_EventProvider.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class IBlankerShutterControlEvents_SinkHelper : IBlankerShutterControlEvents {
        
        /// <summary>
        /// Receives the selected shutter value; null means callbacks are ignored.
        /// </summary>
        public IBlankerShutterControlEvents_SelectedShutterChangedEventHandler m_SelectedShutterChangedDelegate;
        
        /// <summary>
        /// Cookie from Advise, needed to disconnect this helper.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Passes the shutter argument unchanged to the stored delegate.
        /// </summary>
        public void SelectedShutterChanged(SystemBlankerShutters shutter) {
            if ((this.m_SelectedShutterChangedDelegate != null)) {
                this.m_SelectedShutterChangedDelegate(shutter);
                return;
            }
        }
        
        internal IBlankerShutterControlEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_SelectedShutterChangedDelegate = null;
        }
    }
    
    internal sealed partial class IBlankerShutterControlEvents_EventProvider : IBlankerShutterControlEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Weak reference to the container, read by Init.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Connected helpers; null while no connection point is held.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null doubles as the signal for the add method to run Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Finds the connection point for the shutter event interface and resets the helper list.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Guid tempGUID = new System.Guid(new byte[] {
                        236,
                        23,
                        138,
                        122,
                        219,
                        143,
                        241,
                        72,
                        179,
                        240,
                        255,
                        26,
                        85,
                        167,
                        172,
                        78});
            System.Runtime.InteropServices.ComTypes.IConnectionPointContainer CPC = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target));
            // An exception here leaves the provider uninitialised, so a later add tries the lookup
            // again.
            CPC.FindConnectionPoint(ref tempGUID, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Connects one new helper per call, under the lock on this provider.
        /// </summary>
        public void add_SelectedShutterChanged(IBlankerShutterControlEvents_SelectedShutterChangedEventHandler handler) {
            IBlankerShutterControlEvents_SinkHelper SinkHelper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SinkHelper = new IBlankerShutterControlEvents_SinkHelper();
                cookie = 0;
                // The source calls the helper after this, using the cookie to track the
                // connection.
                this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_SelectedShutterChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Disconnects the first helper with an equal delegate; releases the connection point when
        /// it was the only helper.
        /// </summary>
        public void remove_SelectedShutterChanged(IBlankerShutterControlEvents_SelectedShutterChangedEventHandler handler) {
            int count;
            int index;
            IBlankerShutterControlEvents_SinkHelper SinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    for (index = 0; (index < count); index = (index + 1)) {
                        SinkHelper = ((IBlankerShutterControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((SinkHelper.m_SelectedShutterChangedDelegate != null) 
                                    && SinkHelper.m_SelectedShutterChangedDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            // Example: two handlers added, then both removed; the first removal
                            // sees count 2 and keeps the connection, the second sees count 1 and
                            // releases it.
                            if ((count <= 1)) {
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
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// The cast throws for objects that are not IConnectionPointContainer.
        /// </summary>
        public IBlankerShutterControlEvents_EventProvider(object container) {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }
        
        /// <summary>
        /// Disconnects all helpers and releases the connection point; an add afterwards looks it up
        /// again.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if (this.m_ConnectionPoint != null) {
                    foreach (IBlankerShutterControlEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
}
