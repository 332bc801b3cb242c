/*
 * Connects COM connection-point events from energy filter objects to .NET delegates. For each
 * outgoing event interface, a sink helper implements the interface that COM calls back on and
 * forwards each callback to the delegate it holds. Each event provider finds the source's
 * connection point on first use and advises one new sink per added handler. It unadvises that sink
 * again when the same handler is removed. Providers keep their sinks in a list guarded by a
 * monitor on the provider itself. They release the connection point when the last sink leaves or
 * on Dispose, after which a later add starts over through Init.
 */
namespace IOM {
    /// <summary>
    /// Callback target for the slit events interface. FHidden hides it in the type library, and
    /// ClassInterfaceType.None means COM reaches it only through the implemented events interface.
    /// The provider sets exactly one of its four delegates, so one instance serves one handler of
    /// one event.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IEnergyFilterSlitEvents_SinkHelper : _IEnergyFilterSlitEvents {
        /// <summary>
        /// Set by add_InsertionStateChanged after Advise. It stays null in sinks created for the
        /// width, center or availability events, so their InsertionStateChanged callbacks do
        /// nothing.
        /// </summary>
        public _IEnergyFilterSlitEvents_InsertionStateChangedEventHandler m_InsertionStateChangedDelegate = null;
        
        /// <summary>
        /// Set only in sinks created by add_WidthChanged, and compared by remove_WidthChanged to
        /// find the sink to drop.
        /// </summary>
        public _IEnergyFilterSlitEvents_WidthChangedEventHandler m_WidthChangedDelegate = null;
        
        /// <summary>
        /// Set only in sinks created by add_CenterChanged, and matched by remove_CenterChanged.
        /// </summary>
        public _IEnergyFilterSlitEvents_CenterChangedEventHandler m_CenterChangedDelegate = null;
        
        /// <summary>
        /// Set only in sinks created by add_AvailabilityChanged, and matched by
        /// remove_AvailabilityChanged.
        /// </summary>
        public _IEnergyFilterSlitEvents_AvailabilityChangedEventHandler m_AvailabilityChangedDelegate = null;
        
        /// <summary>
        /// Token returned by IConnectionPoint.Advise for this sink. Unadvise needs the same value,
        /// so it must be kept until the sink is removed or the provider is disposed.
        /// </summary>
        public int m_dwCookie = 0;
        
        /// <summary>
        /// Called by the COM source. Reading the field into a local first means a concurrent reset
        /// of the field between the null check and the call cannot make the call hit null.
        /// </summary>
        public void InsertionStateChanged(bool inserted) {
            _IEnergyFilterSlitEvents_InsertionStateChangedEventHandler handler = m_InsertionStateChangedDelegate;
            if ((handler != null)) {
                handler(inserted);
            }
        }
        
        /// <summary>
        /// Forwards the new width only when this sink was created for the width event; otherwise
        /// the field is null and the call is ignored.
        /// </summary>
        public void WidthChanged(double width) {
            _IEnergyFilterSlitEvents_WidthChangedEventHandler handler = m_WidthChangedDelegate;
            if ((handler != null)) {
                handler(width);
            }
        }
        
        /// <summary>
        /// Same copy-then-check pattern as InsertionStateChanged, for the center value.
        /// </summary>
        public void CenterChanged(double center) {
            _IEnergyFilterSlitEvents_CenterChangedEventHandler handler = m_CenterChangedDelegate;
            if ((handler != null)) {
                handler(center);
            }
        }
        
        /// <summary>
        /// Forwards the availability flag when this sink holds an availability handler.
        /// </summary>
        public void AvailabilityChanged(bool available) {
            _IEnergyFilterSlitEvents_AvailabilityChangedEventHandler handler = m_AvailabilityChangedDelegate;
            if ((handler != null)) {
                handler(available);
            }
        }
        
        /// <summary>
        /// Internal, so only this assembly can create sinks. The providers create one per added
        /// handler. It sets the same defaults as the field initializers: no cookie and no
        /// delegates.
        /// </summary>
        internal _IEnergyFilterSlitEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_InsertionStateChangedDelegate = null;
            this.m_WidthChangedDelegate = null;
            this.m_CenterChangedDelegate = null;
            this.m_AvailabilityChangedDelegate = null;
        }
    }
    
    internal sealed partial class _IEnergyFilterSlitEvents_EventProvider : _IEnergyFilterSlitEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Weak reference with trackResurrection false, so the provider does not keep the COM
        /// source alive. Init reads Target each time it reconnects.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Sinks for all four slit events share this one list. It is null before the first add and
        /// after the last removal or Dispose, and remove treats null as nothing to remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not connected. Each add checks it to decide whether Init must run first, and
        /// Dispose checks it to decide whether anything needs releasing.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the source's connection point for the slit events interface and starts an empty
        /// sink list. It runs under the provider's monitor, called from an add method, whenever no
        /// connection point is held.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // The 16 bytes form the interface ID that FindConnectionPoint matches; the
            // Guid(byte[]) constructor requires exactly 16 bytes.
            System.Guid eventsGuid = new System.Guid(new byte[] {
                        63,
                        201,
                        196,
                        66,
                        190,
                        122,
                        209,
                        65,
                        148,
                        237,
                        96,
                        182,
                        51,
                        157,
                        216,
                        141});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref eventsGuid, out connectionPoint);
            // Storing it makes later adds skip Init until the connection point is released again.
            this.m_ConnectionPoint = connectionPoint;
            // A fresh list on every Init; sinks from an earlier connection are already gone,
            // because the connection is only dropped when the list empties or on Dispose.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes one handler. Each call advises a new sink of its own, so two handlers mean
        /// two COM subscriptions with two cookies.
        /// </summary>
        public void add_InsertionStateChanged(_IEnergyFilterSlitEvents_InsertionStateChangedEventHandler handler) {
            bool lockTaken = false;
            _IEnergyFilterSlitEvents_SinkHelper sinkHelper = default(_IEnergyFilterSlitEvents_SinkHelper);
            int cookie = default(int);
            try {
                // The ref overload sets lockTaken only once the lock is held, so the finally block
                // exits only a monitor that was really entered.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Lazy connection: the first add after construction, after the last removal or
                // after Dispose reconnects here.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _IEnergyFilterSlitEvents_SinkHelper();
                cookie = 0;
                // Hands the sink to the COM source; from now on the source may call it. If Advise
                // throws, the sink is never added to the list.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie is stored before the sink joins the list, so every listed sink can be
                // unadvised later.
                sinkHelper.m_dwCookie = cookie;
                // The delegate is set after Advise, so a callback arriving in between sees a null
                // delegate and is dropped.
                sinkHelper.m_InsertionStateChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                // Runs even when Advise or Init throws, so the monitor is released on failure.
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes one handler by finding the first sink whose insertion-state delegate equals
        /// it. It unadvises that sink, and drops the whole connection if the sink was the last one
        /// of any event.
        /// </summary>
        public void remove_InsertionStateChanged(_IEnergyFilterSlitEvents_InsertionStateChangedEventHandler handler) {
            bool lockTaken = default(bool);
            int count = default(int);
            int index = default(int);
            _IEnergyFilterSlitEvents_SinkHelper sinkHelper = default(_IEnergyFilterSlitEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Null when nothing was ever added, everything was removed, or the provider was
                // disposed; removal is then a no-op.
                if ((this.m_aEventSinkHelpers != null)) {
                    // Snapshot taken before RemoveAt, so count still includes the sink about to be
                    // removed.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    // An empty list skips the loop entirely.
                    if ((index < count)) {
                        while (true) {
                            sinkHelper = ((_IEnergyFilterSlitEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Delegate.Equals matches on the same target and method, so an
                            // equivalent new delegate also matches. Sinks for other events hold
                            // null here and are passed over, and a null handler never matches.
                            if (((sinkHelper.m_InsertionStateChangedDelegate != null) 
                                        && (sinkHelper.m_InsertionStateChangedDelegate.Equals(handler) == true))) {
                                // Only the first match is removed. A handler added twice has two
                                // sinks and needs two remove calls.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Stops the COM source calling this sink, using the cookie saved
                                // at add time.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Because count is the size before removal, count 1 means the list
                                // is now empty. Example: one insertion sink and one width sink
                                // give count 2, so removing the insertion handler keeps the
                                // connection. Removing the width handler afterwards sees count 1
                                // and releases it.
                                if ((count <= 1)) {
                                    // Drops the RCW reference to the connection point; setting the
                                    // field to null afterwards makes the next add run Init.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    // Nulling the list too keeps the two fields in step: both null
                                    // means disconnected.
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Stops after one removal, so the loop never indexes past the
                                // shortened list.
                                break;
                            }
                            // A handler that matches no sink runs the index up to count and leaves
                            // without any change.
                            index = (index + 1);
                            if ((index >= count)) {
                                break;
                            }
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
        /// Same subscription steps as add_InsertionStateChanged, but the new sink carries a width
        /// handler. It shares the list and the connection point with the other three slit events.
        /// </summary>
        public void add_WidthChanged(_IEnergyFilterSlitEvents_WidthChangedEventHandler handler) {
            bool lockTaken = false;
            _IEnergyFilterSlitEvents_SinkHelper sinkHelper = default(_IEnergyFilterSlitEvents_SinkHelper);
            int cookie = default(int);
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _IEnergyFilterSlitEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the width delegate is set, so this sink ignores insertion, center and
                // availability callbacks.
                sinkHelper.m_WidthChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first sink whose width delegate equals the handler, using the same scan and
        /// last-sink release as the insertion-state removal.
        /// </summary>
        public void remove_WidthChanged(_IEnergyFilterSlitEvents_WidthChangedEventHandler handler) {
            bool lockTaken = default(bool);
            int count = default(int);
            int index = default(int);
            _IEnergyFilterSlitEvents_SinkHelper sinkHelper = default(_IEnergyFilterSlitEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((index < count)) {
                        while (true) {
                            sinkHelper = ((_IEnergyFilterSlitEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Sinks created for other slit events have a null width delegate and
                            // are skipped.
                            if (((sinkHelper.m_WidthChangedDelegate != null) 
                                        && (sinkHelper.m_WidthChangedDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Count covers sinks of every slit event, so the connection
                                // survives while any other slit handler remains.
                                if ((count <= 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                            if ((index >= count)) {
                                break;
                            }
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
        /// Adds a center handler through its own advised sink. An earlier removal may have released
        /// the connection point, so Init may run here first.
        /// </summary>
        public void add_CenterChanged(_IEnergyFilterSlitEvents_CenterChangedEventHandler handler) {
            bool lockTaken = false;
            _IEnergyFilterSlitEvents_SinkHelper sinkHelper = default(_IEnergyFilterSlitEvents_SinkHelper);
            int cookie = default(int);
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _IEnergyFilterSlitEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Assigned after Advise, like the other add methods.
                sinkHelper.m_CenterChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Scans for a sink whose center delegate equals the handler; at most one sink is removed
        /// per call.
        /// </summary>
        public void remove_CenterChanged(_IEnergyFilterSlitEvents_CenterChangedEventHandler handler) {
            bool lockTaken = default(bool);
            int count = default(int);
            int index = default(int);
            _IEnergyFilterSlitEvents_SinkHelper sinkHelper = default(_IEnergyFilterSlitEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((index < count)) {
                        while (true) {
                            sinkHelper = ((_IEnergyFilterSlitEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Only sinks made by add_CenterChanged can match, because only they
                            // set this field.
                            if (((sinkHelper.m_CenterChangedDelegate != null) 
                                        && (sinkHelper.m_CenterChangedDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // True only when the removed sink was the last listed sink for any
                                // slit event.
                                if ((count <= 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                            if ((index >= count)) {
                                break;
                            }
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
        /// Adds an availability handler; like the other adds, it connects first if no connection
        /// point is held.
        /// </summary>
        public void add_AvailabilityChanged(_IEnergyFilterSlitEvents_AvailabilityChangedEventHandler handler) {
            bool lockTaken = false;
            _IEnergyFilterSlitEvents_SinkHelper sinkHelper = default(_IEnergyFilterSlitEvents_SinkHelper);
            int cookie = default(int);
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _IEnergyFilterSlitEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The availability delegate is the only one set on this sink.
                sinkHelper.m_AvailabilityChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes an availability handler by scanning the shared sink list under the
        /// provider's monitor.
        /// </summary>
        public void remove_AvailabilityChanged(_IEnergyFilterSlitEvents_AvailabilityChangedEventHandler handler) {
            bool lockTaken = default(bool);
            int count = default(int);
            int index = default(int);
            _IEnergyFilterSlitEvents_SinkHelper sinkHelper = default(_IEnergyFilterSlitEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((index < count)) {
                        while (true) {
                            sinkHelper = ((_IEnergyFilterSlitEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Matching goes through Delegate.Equals, not reference identity, so an
                            // equal delegate built later still removes the sink.
                            if (((sinkHelper.m_AvailabilityChangedDelegate != null) 
                                        && (sinkHelper.m_AvailabilityChangedDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Count 1 means the list is now empty, so the connection point and
                                // list are released together.
                                if ((count <= 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                            if ((index >= count)) {
                                break;
                            }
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
        /// Only stores the source; no COM call happens until the first add. The cast to
        /// IConnectionPointContainer throws InvalidCastException if the object does not support it.
        /// </summary>
        public _IEnergyFilterSlitEvents_EventProvider(object connectionPointContainer) {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(connectionPointContainer)), false);
        }
        
        /// <summary>
        /// Unadvises every remaining sink, whatever its event, then releases the connection point.
        /// Sharing the monitor with add and remove keeps it from interleaving with them.
        /// </summary>
        public void Dispose() {
            // lock(this) takes the same monitor as Monitor.Enter(this) in the add and remove
            // methods.
            lock (this) {
                // Null when never connected or already released, which makes a second Dispose a
                // no-op.
                if (this.m_ConnectionPoint != null) {
                    // Each listed sink holds its own cookie, so every subscription is cancelled
                    // one by one before the release.
                    foreach (_IEnergyFilterSlitEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // Releases after all Unadvise calls, since they go through this connection
                    // point.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    // An add after Dispose finds a null connection point and reconnects through
                    // Init.
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Tells the garbage collector not to run a finalizer for this object once it has been
            // disposed.
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Callback target for the drift-tube setting events interface, which has one callback,
    /// ValueChanged. The provider below creates one instance per added handler.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IEnergyFilterDriftTubeSettingEvents_SinkHelper : _IEnergyFilterDriftTubeSettingEvents {
        /// <summary>
        /// Set by add_ValueChanged right after Advise, and compared by remove_ValueChanged to find
        /// this sink.
        /// </summary>
        public _IEnergyFilterDriftTubeSettingEvents_ValueChangedEventHandler m_ValueChangedDelegate = null;
        
        /// <summary>
        /// Advise token for this sink, passed back to Unadvise on removal or Dispose.
        /// </summary>
        public int m_dwCookie = 0;
        
        /// <summary>
        /// Reads the delegate once into a local so a concurrent reset between check and call cannot
        /// cause a null invocation.
        /// </summary>
        public void ValueChanged(double value) {
            _IEnergyFilterDriftTubeSettingEvents_ValueChangedEventHandler handler = m_ValueChangedDelegate;
            if ((handler != null)) {
                handler(value);
            }
        }
        
        /// <summary>
        /// Internal constructor; it repeats the field defaults of no cookie and no delegate.
        /// </summary>
        internal _IEnergyFilterDriftTubeSettingEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ValueChangedDelegate = null;
        }
    }
    
    internal sealed partial class _IEnergyFilterDriftTubeSettingEvents_EventProvider : _IEnergyFilterDriftTubeSettingEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Weak reference, so the drift-tube setting source can be collected while only this
        /// provider refers to it.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// One sink per added ValueChanged handler. It is null while disconnected, which remove
        /// treats as nothing to do.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Both this and the sink list are null while disconnected. Add uses this field to decide
        /// whether to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Finds the connection point for the drift-tube setting events interface on the source and
        /// starts an empty sink list.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // These 16 bytes form the interface ID passed to FindConnectionPoint.
            System.Guid eventsGuid = new System.Guid(new byte[] {
                        220,
                        3,
                        205,
                        240,
                        167,
                        224,
                        233,
                        72,
                        161,
                        20,
                        43,
                        138,
                        73,
                        212,
                        204,
                        84});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref eventsGuid, out connectionPoint);
            // Once set, later adds reuse this connection point until the last removal or Dispose
            // releases it.
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes a handler by advising a new sink. Adding the same handler twice gives two
        /// sinks, and it is then called twice per event.
        /// </summary>
        public void add_ValueChanged(_IEnergyFilterDriftTubeSettingEvents_ValueChangedEventHandler handler) {
            bool lockTaken = false;
            _IEnergyFilterDriftTubeSettingEvents_SinkHelper sinkHelper = default(_IEnergyFilterDriftTubeSettingEvents_SinkHelper);
            int cookie = default(int);
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _IEnergyFilterDriftTubeSettingEvents_SinkHelper();
                cookie = 0;
                // Advise returns the cookie that Unadvise will need; if it throws, nothing is
                // added to the list.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Set after Advise, so a callback that races the subscription finds no delegate.
                sinkHelper.m_ValueChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first sink whose delegate equals the handler and unadvises it. It releases
        /// the connection when that sink was the last.
        /// </summary>
        public void remove_ValueChanged(_IEnergyFilterDriftTubeSettingEvents_ValueChangedEventHandler handler) {
            bool lockTaken = default(bool);
            int count = default(int);
            int index = default(int);
            _IEnergyFilterDriftTubeSettingEvents_SinkHelper sinkHelper = default(_IEnergyFilterDriftTubeSettingEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Count taken before removal, so count 1 below means the list just became
                    // empty.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((index < count)) {
                        while (true) {
                            sinkHelper = ((_IEnergyFilterDriftTubeSettingEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Delegate.Equals compares target and method; a null handler never
                            // matches, because the stored delegate must be non-null.
                            if (((sinkHelper.m_ValueChangedDelegate != null) 
                                        && (sinkHelper.m_ValueChangedDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: with two sinks, the first removal sees count 2 and
                                // keeps the connection, and the second sees count 1 and releases
                                // it.
                                if ((count <= 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                            if ((index >= count)) {
                                break;
                            }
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
        /// No connection is made here. The cast queries the object for IConnectionPointContainer
        /// and throws if it is not supported.
        /// </summary>
        public _IEnergyFilterDriftTubeSettingEvents_EventProvider(object connectionPointContainer) {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(connectionPointContainer)), false);
        }
        
        /// <summary>
        /// Unadvises each remaining sink under the same monitor as add and remove, then releases
        /// the connection point once.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if (this.m_ConnectionPoint != null) {
                    // Every listed sink is unadvised with its own cookie before the connection
                    // point is released.
                    foreach (_IEnergyFilterDriftTubeSettingEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    // Leaves the provider disconnected; a later add reconnects through Init.
                    this.m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Callback target for the zero-loss peak calibration events interface. It has one delegate,
    /// set by the provider below.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IEnergyFilterZeroLossPeakCalibrationEvents_SinkHelper : _IEnergyFilterZeroLossPeakCalibrationEvents {
        /// <summary>
        /// Null until the provider assigns the handler after Advise.
        /// </summary>
        public _IEnergyFilterZeroLossPeakCalibrationEvents_ValueChangedEventHandler m_ValueChangedDelegate = null;
        
        /// <summary>
        /// Token from Advise, needed by Unadvise when this sink is removed or the provider is
        /// disposed.
        /// </summary>
        public int m_dwCookie = 0;
        
        /// <summary>
        /// Copy-then-check invocation: a sink with no delegate ignores the callback.
        /// </summary>
        public void ValueChanged(double value) {
            _IEnergyFilterZeroLossPeakCalibrationEvents_ValueChangedEventHandler handler = m_ValueChangedDelegate;
            if ((handler != null)) {
                handler(value);
            }
        }
        
        /// <summary>
        /// Internal, so sinks come only from the provider in this assembly.
        /// </summary>
        internal _IEnergyFilterZeroLossPeakCalibrationEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ValueChangedDelegate = null;
        }
    }
    
    internal sealed partial class _IEnergyFilterZeroLossPeakCalibrationEvents_EventProvider : _IEnergyFilterZeroLossPeakCalibrationEvents_Event, System.IDisposable {
        
        /// <summary>
        /// The source is held weakly; Init dereferences Target whenever it reconnects.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Sinks for added ValueChanged handlers, in the order they were added, which is the order
        /// remove scans.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Non-null exactly while sinks are listed, because the last removal and Dispose null both
        /// fields together.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Connects to the zero-loss peak calibration events interface of the source. It runs under
        /// the monitor, called from add_ValueChanged.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // The 16 bytes make up the interface ID used for the connection point lookup.
            System.Guid eventsGuid = new System.Guid(new byte[] {
                        180,
                        242,
                        207,
                        173,
                        181,
                        95,
                        175,
                        67,
                        180,
                        41,
                        27,
                        254,
                        88,
                        168,
                        142,
                        9});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref eventsGuid, out connectionPoint);
            // Kept until the last sink leaves or Dispose runs.
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// One new advised sink per call, so each added handler is a separate COM subscription.
        /// </summary>
        public void add_ValueChanged(_IEnergyFilterZeroLossPeakCalibrationEvents_ValueChangedEventHandler handler) {
            bool lockTaken = false;
            _IEnergyFilterZeroLossPeakCalibrationEvents_SinkHelper sinkHelper = default(_IEnergyFilterZeroLossPeakCalibrationEvents_SinkHelper);
            int cookie = default(int);
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _IEnergyFilterZeroLossPeakCalibrationEvents_SinkHelper();
                cookie = 0;
                // On failure the exception leaves the method, the finally releases the monitor,
                // and the list is left unchanged.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The sink becomes active for forwarding only from this assignment on.
                sinkHelper.m_ValueChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Finds the first sink holding an equal delegate and unadvises and removes it. It releases
        /// the connection if no sinks remain.
        /// </summary>
        public void remove_ValueChanged(_IEnergyFilterZeroLossPeakCalibrationEvents_ValueChangedEventHandler handler) {
            bool lockTaken = default(bool);
            int count = default(int);
            int index = default(int);
            _IEnergyFilterZeroLossPeakCalibrationEvents_SinkHelper sinkHelper = default(_IEnergyFilterZeroLossPeakCalibrationEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Pre-removal size, used both as the scan bound and in the last-sink test.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((index < count)) {
                        while (true) {
                            sinkHelper = ((_IEnergyFilterZeroLossPeakCalibrationEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Matching uses Delegate.Equals, so a handler that was never added
                            // runs the scan to the end and changes nothing.
                            if (((sinkHelper.m_ValueChangedDelegate != null) 
                                        && (sinkHelper.m_ValueChangedDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Count 1 here means the list is now empty, so the connection
                                // point is released and both fields are nulled.
                                if ((count <= 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                            if ((index >= count)) {
                                break;
                            }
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
        /// Stores the source weakly and defers all COM calls until the first add.
        /// </summary>
        public _IEnergyFilterZeroLossPeakCalibrationEvents_EventProvider(object connectionPointContainer) {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(connectionPointContainer)), false);
        }
        
        /// <summary>
        /// Cancels every remaining subscription and releases the connection point; calling it again
        /// does nothing once the field is null.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if (this.m_ConnectionPoint != null) {
                    // Each sink's cookie is passed to Unadvise before the connection point is
                    // released.
                    foreach (_IEnergyFilterZeroLossPeakCalibrationEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Stops the garbage collector from finalizing this object after Dispose.
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Callback target for the general energy filter events interface, with fourteen callbacks.
    /// Each one forwards to its matching delegate when that delegate is set and does nothing
    /// otherwise.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IEnergyFilterEvents_SinkHelper : _IEnergyFilterEvents {
        /// <summary>
        /// Receives IsAvailableChanged; null means availability callbacks on this sink are ignored.
        /// </summary>
        public _IEnergyFilterEvents_IsAvailableChangedEventHandler m_IsAvailableChangedDelegate = null;
        
        public _IEnergyFilterEvents_ModeChangedEventHandler m_ModeChangedDelegate = null;
        
        public _IEnergyFilterEvents_ApertureChangedEventHandler m_ApertureChangedDelegate = null;
        
        public _IEnergyFilterEvents_DispersionChangedEventHandler m_DispersionChangedDelegate = null;
        
        /// <summary>
        /// Receives the active drift-tube setting object passed by ActiveDriftTubeSettingChanged.
        /// </summary>
        public _IEnergyFilterEvents_ActiveDriftTubeSettingChangedEventHandler m_ActiveDriftTubeSettingChangedDelegate = null;
        
        public _IEnergyFilterEvents_SupportedDispersionsChangedEventHandler m_SupportedDispersionsChangedDelegate = null;
        
        public _IEnergyFilterEvents_IlluminateDetectorUniformlyChangedEventHandler m_IlluminateDetectorUniformlyChangedDelegate = null;
        
        public _IEnergyFilterEvents_SupportsIlluminateDetectorUniformlyChangedEventHandler m_SupportsIlluminateDetectorUniformlyChangedDelegate = null;
        
        public _IEnergyFilterEvents_PrismEnergyShiftChangedEventHandler m_PrismEnergyShiftChangedDelegate = null;
        
        public _IEnergyFilterEvents_HighTensionEnergyShiftChangedEventHandler m_HighTensionEnergyShiftChangedDelegate = null;
        
        public _IEnergyFilterEvents_SupportedMagnificationsChangedEventHandler m_SupportedMagnificationsChangedDelegate = null;
        
        public _IEnergyFilterEvents_MagnificationChangedEventHandler m_MagnificationChangedDelegate = null;
        
        public _IEnergyFilterEvents_HighTensionEnergyShiftIsAvailableChangedEventHandler m_HighTensionEnergyShiftIsAvailableChangedDelegate = null;
        
        public _IEnergyFilterEvents_HighTensionEnergyShiftSettledEventHandler m_HighTensionEnergyShiftSettledDelegate = null;
        
        /// <summary>
        /// Advise token for this sink; zero until one is assigned.
        /// </summary>
        public int m_dwCookie = 0;
        
        /// <summary>
        /// Each forwarding method copies its field to a local before the null check, so a
        /// concurrent reset cannot cause a null invocation.
        /// </summary>
        public void IsAvailableChanged(bool available) {
            _IEnergyFilterEvents_IsAvailableChangedEventHandler handler = m_IsAvailableChangedDelegate;
            if ((handler != null)) {
                handler(available);
            }
        }
        
        /// <summary>
        /// Passes the EnergyFilterMode value through unchanged.
        /// </summary>
        public void ModeChanged(EnergyFilterMode mode) {
            _IEnergyFilterEvents_ModeChangedEventHandler handler = m_ModeChangedDelegate;
            if ((handler != null)) {
                handler(mode);
            }
        }
        
        /// <summary>
        /// Passes the aperture object from the COM source straight to the handler.
        /// </summary>
        public void ApertureChanged(IEnergyFilterAperture aperture) {
            _IEnergyFilterEvents_ApertureChangedEventHandler handler = m_ApertureChangedDelegate;
            if ((handler != null)) {
                handler(aperture);
            }
        }
        
        public void DispersionChanged(IEnergyFilterDispersion dispersion) {
            _IEnergyFilterEvents_DispersionChangedEventHandler handler = m_DispersionChangedDelegate;
            if ((handler != null)) {
                handler(dispersion);
            }
        }
        
        /// <summary>
        /// Forwards the drift-tube setting object.
        /// </summary>
        public void ActiveDriftTubeSettingChanged(EnergyFilterDriftTubeSetting setting) {
            _IEnergyFilterEvents_ActiveDriftTubeSettingChangedEventHandler handler = m_ActiveDriftTubeSettingChangedDelegate;
            if ((handler != null)) {
                handler(setting);
            }
        }
        
        /// <summary>
        /// Forwards the collection of supported dispersions as received.
        /// </summary>
        public void SupportedDispersionsChanged(IEnergyFilterDispersionCollection dispersions) {
            _IEnergyFilterEvents_SupportedDispersionsChangedEventHandler handler = m_SupportedDispersionsChangedDelegate;
            if ((handler != null)) {
                handler(dispersions);
            }
        }
        
        public void IlluminateDetectorUniformlyChanged(bool illuminateUniformly) {
            _IEnergyFilterEvents_IlluminateDetectorUniformlyChangedEventHandler handler = m_IlluminateDetectorUniformlyChangedDelegate;
            if ((handler != null)) {
                handler(illuminateUniformly);
            }
        }
        
        public void SupportsIlluminateDetectorUniformlyChanged(bool supported) {
            _IEnergyFilterEvents_SupportsIlluminateDetectorUniformlyChangedEventHandler handler = m_SupportsIlluminateDetectorUniformlyChangedDelegate;
            if ((handler != null)) {
                handler(supported);
            }
        }
        
        public void PrismEnergyShiftChanged(double shift) {
            _IEnergyFilterEvents_PrismEnergyShiftChangedEventHandler handler = m_PrismEnergyShiftChangedDelegate;
            if ((handler != null)) {
                handler(shift);
            }
        }
        
        /// <summary>
        /// Forwards the shift value from HighTensionEnergyShiftChanged.
        /// HighTensionEnergyShiftSettled uses a separate delegate and callback.
        /// </summary>
        public void HighTensionEnergyShiftChanged(double shift) {
            _IEnergyFilterEvents_HighTensionEnergyShiftChangedEventHandler handler = m_HighTensionEnergyShiftChangedDelegate;
            if ((handler != null)) {
                handler(shift);
            }
        }
        
        public void SupportedMagnificationsChanged(IEnergyFilterMagnificationCollection magnifications) {
            _IEnergyFilterEvents_SupportedMagnificationsChangedEventHandler handler = m_SupportedMagnificationsChangedDelegate;
            if ((handler != null)) {
                handler(magnifications);
            }
        }
        
        public void MagnificationChanged(IEnergyFilterMagnification magnification) {
            _IEnergyFilterEvents_MagnificationChangedEventHandler handler = m_MagnificationChangedDelegate;
            if ((handler != null)) {
                handler(magnification);
            }
        }
        
        public void HighTensionEnergyShiftIsAvailableChanged(bool available) {
            _IEnergyFilterEvents_HighTensionEnergyShiftIsAvailableChangedEventHandler handler = m_HighTensionEnergyShiftIsAvailableChangedDelegate;
            if ((handler != null)) {
                handler(available);
            }
        }
        
        /// <summary>
        /// Separate callback and delegate from HighTensionEnergyShiftChanged, so handlers can
        /// subscribe to either one on its own.
        /// </summary>
        public void HighTensionEnergyShiftSettled(double shift) {
            _IEnergyFilterEvents_HighTensionEnergyShiftSettledEventHandler handler = m_HighTensionEnergyShiftSettledDelegate;
            if ((handler != null)) {
                handler(shift);
            }
        }
        
        /// <summary>
        /// Internal constructor; it resets the cookie and all fourteen delegates, matching their
        /// field initializers.
        /// </summary>
        internal _IEnergyFilterEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_IsAvailableChangedDelegate = null;
            this.m_ModeChangedDelegate = null;
            this.m_ApertureChangedDelegate = null;
            this.m_DispersionChangedDelegate = null;
            this.m_ActiveDriftTubeSettingChangedDelegate = null;
            this.m_SupportedDispersionsChangedDelegate = null;
            this.m_IlluminateDetectorUniformlyChangedDelegate = null;
            this.m_SupportsIlluminateDetectorUniformlyChangedDelegate = null;
            this.m_PrismEnergyShiftChangedDelegate = null;
            this.m_HighTensionEnergyShiftChangedDelegate = null;
            this.m_SupportedMagnificationsChangedDelegate = null;
            this.m_MagnificationChangedDelegate = null;
            this.m_HighTensionEnergyShiftIsAvailableChangedDelegate = null;
            this.m_HighTensionEnergyShiftSettledDelegate = null;
        }
    }
}
