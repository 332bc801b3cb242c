/*
 * Connects COM connection-point events to .NET delegates for two event interfaces: image data
 * source events and bulk stage device events. Each event provider keeps the source object's
 * IConnectionPointContainer. On the first add it looks up the one connection point for its event
 * interface, then advises a fresh sink helper for every handler added and stores the cookie that
 * Advise returns in that helper. Removing a handler unadvises the first helper whose matching
 * delegate equals it. Removing the only remaining helper, or calling Dispose, releases the
 * connection point, so a later add looks it up again. Every add, remove and Dispose on a provider
 * serializes on that provider object's own monitor.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// This class supports the Instrument-provided functionality and is not intended to be used directly from your code.
    /// </summary>
    internal sealed partial class IImageDataSourceEvents_EventProvider : IImageDataSourceEvents_Event, IDisposable {
        /// <summary>
        /// Set once by the constructor and kept for the provider's lifetime, so Init can look the
        /// connection point up again after an earlier release set it to null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one helper per advised handler, in add order, across all events of the interface.
        /// It is null before the first Init and is set back to null whenever the connection point
        /// is released.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null before the first add and after each release. The add methods test this field, not
        /// the list, to decide whether Init must run first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs only from an add method, while the provider's monitor is held. It finds the
        /// connection point for the event interface identified by the IID built from the byte array
        /// below, then starts an empty helper list.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint localConnectionPoint = default(System.Runtime.InteropServices.ComTypes.IConnectionPoint);
            System.Guid tmpguid = new System.Guid(new byte[] {
                        117,
                        212,
                        138,
                        203,
                        191,
                        135,
                        222,
                        64,
                        175,
                        26,
                        144,
                        34,
                        159,
                        88,
                        48,
                        169});
            // The field is assigned only after the lookup returns. If the lookup throws,
            // m_ConnectionPoint stays null and the next add runs Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpguid, out localConnectionPoint);
            this.m_ConnectionPoint = localConnectionPoint;
            // Init runs only while m_ConnectionPoint is null, and every path that nulls the
            // connection point also nulls the list. So this never discards a list that still holds
            // advised helpers.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// This event is emitted when a detector moves between operating states.
        /// </summary>
        public void add_OnStateChanged(IImageDataSourceEvents_OnStateChangedEventHandler value) {
            // Enter and Exit bracket the body with try/finally, so the monitor is released even
            // when Init or Advise throws. Dispose locks the same object, so a subscription cannot
            // interleave with a teardown.
            System.Threading.Monitor.Enter(this);
            try {
                // The lookup is lazy: the connection point is found when the first handler of any
                // event is added, and again after the last handler was removed or Dispose released
                // it.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Each handler gets its own helper and its own Advise call. Adding three handlers
                // therefore makes three separate subscriptions on the source, each with its own
                // cookie.
                IImageDataSourceEvents_SinkHelper sinkHelper = new IImageDataSourceEvents_SinkHelper();
                int eventCookie = 0;
                // If Advise throws, the helper is never added to the list, so neither remove nor
                // Dispose will try to unadvise it.
                this.m_ConnectionPoint.Advise(sinkHelper, out eventCookie);
                // Unadvise needs this cookie later; it is the only link from the helper back to
                // its subscription.
                sinkHelper.m_dwCookie = eventCookie;
                sinkHelper.m_OnStateChangedDelegate = value;
                // Order matters: remove scans from the front. If the same handler was added twice,
                // the earlier helper is unadvised first and the later one stays advised.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// This event is emitted when a detector moves between operating states.
        /// </summary>
        public void remove_OnStateChanged(IImageDataSourceEvents_OnStateChangedEventHandler value) {
            // Removes at most one subscription per call: the first helper, in add order, whose
            // OnStateChanged field equals value. A null value, or a handler never added, leaves
            // everything unchanged, because the null test and Equals both fail.
            System.Threading.Monitor.Enter(this);
            try {
                // The list is null before the first add and after a release. In either case there
                // is nothing to unadvise, and the call returns with no effect.
                if ((this.m_aEventSinkHelpers != null)) {
                    // numSinks is taken before any removal and counts helpers for every event of
                    // this interface, not just this one. Every match ends in break, so no index is
                    // read after RemoveAt shifts the entries.
                    int numSinks = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < numSinks); i = (i + 1)) {
                        IImageDataSourceEvents_SinkHelper sinkHelper = ((IImageDataSourceEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_OnStateChangedDelegate != null) 
                                    && sinkHelper.m_OnStateChangedDelegate.Equals(value))) {
                            // The helper is taken out of the list before Unadvise is called, so an
                            // exception from Unadvise leaves it out of the list.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Worked case: with three helpers (two for OnStateChanged, one for
                            // OnAttachedDetectorChanged), numSinks is 3. After this removal two
                            // helpers remain, so the loop breaks here and the connection point is
                            // kept.
                            if ((numSinks > 1)) {
                                break;
                            }
                            // Reached only when numSinks was 1, so the list is now empty.
                            // Releasing drops the runtime's reference to the connection point, and
                            // nulling both fields makes the next add call Init again.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// This event is emitted when the attached detector changes.
        /// </summary>
        public void add_OnAttachedDetectorChanged(IImageDataSourceEvents_OnAttachedDetectorChangedEventHandler value) {
            // Follows the same steps as add_OnStateChanged but stores the handler in the
            // attached-detector field. All events of this interface share one connection point and
            // one helper list.
            System.Threading.Monitor.Enter(this);
            try {
                // Whichever event the first add is for performs the lookup. Later adds for any
                // other event of this interface reuse the same connection point.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IImageDataSourceEvents_SinkHelper sinkHelper = new IImageDataSourceEvents_SinkHelper();
                int eventCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out eventCookie);
                sinkHelper.m_dwCookie = eventCookie;
                // This field alone is what remove_OnAttachedDetectorChanged compares against, so a
                // helper made here can only be removed by that method or by Dispose.
                sinkHelper.m_OnAttachedDetectorChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// This event is emitted when the attached detector changes.
        /// </summary>
        public void remove_OnAttachedDetectorChanged(IImageDataSourceEvents_OnAttachedDetectorChangedEventHandler value) {
            // Only helpers whose attached-detector field is set and equal to value can match. The
            // rest of the body has the same shape as remove_OnStateChanged.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int numSinks = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < numSinks); i = (i + 1)) {
                        IImageDataSourceEvents_SinkHelper sinkHelper = ((IImageDataSourceEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_OnAttachedDetectorChangedDelegate != null) 
                                    && sinkHelper.m_OnAttachedDetectorChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Release depends on the total count across all events. Removing the
                            // only attached-detector handler keeps the connection point while
                            // handlers for other events remain in the list.
                            if ((numSinks > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// This event is emitted when the active detector application changes.
        /// </summary>
        public void add_OnDetectorApplicationChanged(IImageDataSourceEvents_OnDetectorApplicationChangedEventHandler value) {
            // Holds the provider's monitor for the whole subscription, so the null test and Init
            // below cannot run twice for two concurrent first adds.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IImageDataSourceEvents_SinkHelper sinkHelper = new IImageDataSourceEvents_SinkHelper();
                int eventCookie = 0;
                // Advise hands the source a reference to the helper. From this point the source
                // can call the helper's event methods.
                this.m_ConnectionPoint.Advise(sinkHelper, out eventCookie);
                sinkHelper.m_dwCookie = eventCookie;
                // Exactly one handler is kept per helper. To add several handlers for this event,
                // call this method several times; each call gets its own cookie.
                sinkHelper.m_OnDetectorApplicationChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// This event is emitted when the active detector application changes.
        /// </summary>
        public void remove_OnDetectorApplicationChanged(IImageDataSourceEvents_OnDetectorApplicationChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // If the list holds a single helper and it matches, numSinks is 1. The connection
                // point is then released and both fields become null, so a later Dispose finds
                // nothing to do.
                if ((this.m_aEventSinkHelpers != null)) {
                    int numSinks = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < numSinks); i = (i + 1)) {
                        IImageDataSourceEvents_SinkHelper sinkHelper = ((IImageDataSourceEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Equals on delegates compares target and method, so a newly built
                        // delegate over the same method and object still finds the helper added
                        // with an earlier instance.
                        if (((sinkHelper.m_OnDetectorApplicationChangedDelegate != null) 
                                    && sinkHelper.m_OnDetectorApplicationChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((numSinks > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// This event is emitted when the current image changes.
        /// </summary>
        public void add_OnAttachedImageChanged(IImageDataSourceEvents_OnAttachedImageChangedEventHandler value) {
            // The monitor is the provider object itself, shared with every other add and remove
            // here, so only one subscription change runs at a time.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IImageDataSourceEvents_SinkHelper sinkHelper = new IImageDataSourceEvents_SinkHelper();
                int eventCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out eventCookie);
                sinkHelper.m_dwCookie = eventCookie;
                // Only the attached-image field of this helper is set by this method.
                sinkHelper.m_OnAttachedImageChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// This event is emitted when the current image changes.
        /// </summary>
        public void remove_OnAttachedImageChanged(IImageDataSourceEvents_OnAttachedImageChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // If no helper's attached-image field equals value, the loop ends without change
                // and no Unadvise call is made.
                if ((this.m_aEventSinkHelpers != null)) {
                    int numSinks = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < numSinks); i = (i + 1)) {
                        IImageDataSourceEvents_SinkHelper sinkHelper = ((IImageDataSourceEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_OnAttachedImageChangedDelegate != null) 
                                    && sinkHelper.m_OnAttachedImageChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((numSinks > 1)) {
                                break;
                            }
                            // The connection point is released only after its Unadvise call has
                            // returned, so the last cookie is cancelled on a live connection
                            // point.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// This event is emitted when the controllable state changes.
        /// </summary>
        public void add_OnControllableChanged(IImageDataSourceEvents_OnControllableChangedEventHandler value) {
            // Subscribing to controllable changes reuses the connection point set up by any
            // earlier add, or runs Init if there is none.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IImageDataSourceEvents_SinkHelper sinkHelper = new IImageDataSourceEvents_SinkHelper();
                int eventCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out eventCookie);
                sinkHelper.m_dwCookie = eventCookie;
                // The handler is stored after Advise returns, in the controllable field that
                // remove_OnControllableChanged later compares.
                sinkHelper.m_OnControllableChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// This event is emitted when the controllable state changes.
        /// </summary>
        public void remove_OnControllableChanged(IImageDataSourceEvents_OnControllableChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // A helper added for another event has its own field set instead, so it never
                // matches here, even when numSinks counts it.
                if ((this.m_aEventSinkHelpers != null)) {
                    int numSinks = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < numSinks); i = (i + 1)) {
                        IImageDataSourceEvents_SinkHelper sinkHelper = ((IImageDataSourceEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_OnControllableChangedDelegate != null) 
                                    && sinkHelper.m_OnControllableChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((numSinks > 1)) {
                                break;
                            }
                            // Reached only when this remove empties the list. After it, both
                            // fields are null, as before the first add.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// This event is emitted when the startable state changes.
        /// </summary>
        public void add_OnStartableChanged(IImageDataSourceEvents_OnStartableChangedEventHandler value) {
            // Adds a subscription for startable changes; if the lookup in Init or the Advise call
            // throws, the exception leaves this method after the monitor is released.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IImageDataSourceEvents_SinkHelper sinkHelper = new IImageDataSourceEvents_SinkHelper();
                int eventCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out eventCookie);
                sinkHelper.m_dwCookie = eventCookie;
                // Sets the startable field; the matching remove method finds the helper through
                // this field.
                sinkHelper.m_OnStartableChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// This event is emitted when the startable state changes.
        /// </summary>
        public void remove_OnStartableChanged(IImageDataSourceEvents_OnStartableChangedEventHandler value) {
            // Scans the whole list from index 0 and stops at the first match. A handler added
            // twice needs two remove calls to unadvise both subscriptions.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int numSinks = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < numSinks); i = (i + 1)) {
                        IImageDataSourceEvents_SinkHelper sinkHelper = ((IImageDataSourceEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_OnStartableChangedDelegate != null) 
                                    && sinkHelper.m_OnStartableChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Keeps the connection point while at least one helper remains,
                            // because numSinks greater than 1 means the list is not yet empty.
                            if ((numSinks > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// This event is emitted when the drift correction state changes.
        /// </summary>
        public void add_OnDriftCorrectedChanged(IImageDataSourceEvents_OnDriftCorrectedChangedEventHandler value) {
            // Subscribes a handler for drift-correction changes in the same way as the other adds;
            // no check for an existing equal handler is made, so duplicates are advised
            // separately.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IImageDataSourceEvents_SinkHelper sinkHelper = new IImageDataSourceEvents_SinkHelper();
                int eventCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out eventCookie);
                sinkHelper.m_dwCookie = eventCookie;
                // The drift-corrected field is the one remove_OnDriftCorrectedChanged compares.
                sinkHelper.m_OnDriftCorrectedChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// This event is emitted when the drift correction state changes.
        /// </summary>
        public void remove_OnDriftCorrectedChanged(IImageDataSourceEvents_OnDriftCorrectedChangedEventHandler value) {
            // Removing a handler that was already removed, or never added, finds no match and
            // returns without calling Unadvise.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int numSinks = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < numSinks); i = (i + 1)) {
                        IImageDataSourceEvents_SinkHelper sinkHelper = ((IImageDataSourceEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_OnDriftCorrectedChangedDelegate != null) 
                                    && sinkHelper.m_OnDriftCorrectedChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((numSinks > 1)) {
                                break;
                            }
                            // After this release, the container held in m_ConnectionPointContainer
                            // is still kept, so the provider stays usable for new adds.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// Constructor.
        /// </summary>
        public IImageDataSourceEvents_EventProvider(object container) {
            // The cast throws InvalidCastException if container does not implement
            // IConnectionPointContainer. No connection-point lookup happens yet; that waits for
            // the first add.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose() {
            // Takes the same monitor as add and remove, so disposal waits for any subscription
            // change in progress and the next add sees the cleared fields.
            lock (this) {
                // A null connection point means nothing was ever added or the last handler was
                // already removed. Dispose then makes no calls on the source and can safely be
                // called more than once.
                if (m_ConnectionPoint != null) {
                    // Each listed helper is unadvised by its cookie before the connection point
                    // itself is released, because Unadvise is a call on that connection point.
                    foreach (IImageDataSourceEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // With both fields null, a later add after Dispose runs Init and subscribes
                    // again through the kept container.
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs on every call, including one that had nothing to release.
            GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// This class supports the Instrument-provided functionality and is not intended to be used directly from your code.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IBulkStageDeviceEvents_SinkHelper : IBulkStageDeviceEvents {
        /// <summary>
        /// Holds one delegate field per event method. Each provider add sets exactly one of them on
        /// a newly built helper, so a given helper forwards only the single event it was created
        /// for.
        /// </summary>
        public IBulkStageDeviceEvents_StateChangedEventHandler m_StateChangedDelegate;
        
        public IBulkStageDeviceEvents_HomedAxesChangedEventHandler m_HomedAxesChangedDelegate;
        
        public IBulkStageDeviceEvents_LockedAxesChangedEventHandler m_LockedAxesChangedDelegate;
        
        public IBulkStageDeviceEvents_HomeableAxesChangedEventHandler m_HomeableAxesChangedDelegate;
        
        public IBulkStageDeviceEvents_HomingInProgressChangedEventHandler m_HomingInProgressChangedDelegate;
        
        public IBulkStageDeviceEvents_HomingProgressChangedEventHandler m_HomingProgressChangedDelegate;
        
        /// <summary>
        /// Holds the cookie that Advise returned for this helper; the provider passes it to
        /// Unadvise. It stays 0 from the constructor until the provider stores the Advise result.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// This event is emitted when the device moves between operational states.
        /// </summary>
        /// <param name="state">The new state of the device.</param>
        public void StateChanged(BulkStageState state) {
            // The source calls this on every helper advised on the connection point. A helper made
            // for another event has a null field here and returns without doing anything.
            if ((this.m_StateChangedDelegate != null)) {
                // The handler runs synchronously inside this call, and any exception it throws
                // propagates back out of this method to the caller.
                this.m_StateChangedDelegate(state);
            }
            else {
                return;
            }
        }
        
        /// <summary>
        /// This event is emitted when the set of axes known to be in their home positions changes.
        /// </summary>
        /// <param name="axes">The new set of homed axes.</param>
        public void HomedAxesChanged(CoordinateMask axes) {
            // The mask is passed to the handler as received; no comparison with an earlier mask is
            // made here.
            if ((this.m_HomedAxesChangedDelegate != null)) {
                this.m_HomedAxesChangedDelegate(axes);
            }
            else {
                return;
            }
        }
        
        /// <summary>
        /// This event is emitted when the set of locked axes changes.
        /// </summary>
        /// <param name="axes">The new set of locked axes.</param>
        public void LockedAxesChanged(CoordinateMask axes) {
            // The locked-axes mask is forwarded unchanged, and only when this helper was created
            // by add_LockedAxesChanged.
            if ((this.m_LockedAxesChangedDelegate != null)) {
                this.m_LockedAxesChangedDelegate(axes);
            }
            else {
                return;
            }
        }
        
        /// <summary>
        /// This event is emitted when the set of homeable axes changes.
        /// </summary>
        /// <param name="axes">The new set of homeable axes.</param>
        public void HomeableAxesChanged(CoordinateMask axes) {
            // Forwards the homeable-axes mask only when this helper's homeable field is set;
            // otherwise the call is ignored.
            if ((this.m_HomeableAxesChangedDelegate != null)) {
                this.m_HomeableAxesChangedDelegate(axes);
            }
            else {
                return;
            }
        }
        
        /// <summary>
        /// This event is emitted when the homing activity state of the device changes.
        /// </summary>
        /// <param name="inProgress">True if the device is now homing, false otherwise.</param>
        public void HomingInProgressChanged(bool inProgress) {
            // Both true and false are forwarded; this method does not filter repeated values.
            if ((this.m_HomingInProgressChangedDelegate != null)) {
                this.m_HomingInProgressChangedDelegate(inProgress);
            }
            else {
                return;
            }
        }
        
        /// <summary>
        /// This event is emitted when the homing progress changes.
        /// </summary>
        /// <param name="percentComplete">The percent complete (integer between 0 and 100).</param>
        public void HomingProgressChanged(int percentComplete) {
            // percentComplete is forwarded without a range check, so the handler receives whatever
            // value the source passes.
            if ((this.m_HomingProgressChangedDelegate != null)) {
                this.m_HomingProgressChangedDelegate(percentComplete);
            }
            else {
                return;
            }
        }
        
        /// <summary>
        /// Internal, so only this assembly can create helpers even though the type is public. Every
        /// field starts cleared, so a helper forwards nothing until an add method sets one
        /// delegate.
        /// </summary>
        internal IBulkStageDeviceEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_StateChangedDelegate = null;
            this.m_HomedAxesChangedDelegate = null;
            this.m_LockedAxesChangedDelegate = null;
            this.m_HomeableAxesChangedDelegate = null;
            this.m_HomingInProgressChangedDelegate = null;
            this.m_HomingProgressChangedDelegate = null;
        }
    }
    
    /// <summary>
    /// This class supports the Instrument-provided functionality and is not intended to be used directly from your code.
    /// </summary>
    internal sealed partial class IBulkStageDeviceEvents_EventProvider : IBulkStageDeviceEvents_Event, IDisposable {
        /// <summary>
        /// Set once by the constructor and reused by Init whenever the connection point must be
        /// looked up again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds helpers for all six bulk stage events in add order; it is null exactly when
        /// m_ConnectionPoint has been cleared by a release or was never set.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Shared by all six events. The add methods check it for null to decide whether to run
        /// Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs only under the provider's monitor, from an add method. It finds the connection
        /// point for the IID built from the bytes below and starts an empty helper list.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint localConnectionPoint = default(System.Runtime.InteropServices.ComTypes.IConnectionPoint);
            System.Guid tmpguid = new System.Guid(new byte[] {
                        142,
                        186,
                        229,
                        49,
                        178,
                        182,
                        212,
                        67,
                        135,
                        38,
                        109,
                        67,
                        61,
                        161,
                        41,
                        52});
            // The IID bytes differ from those in the image data source provider, so each provider
            // attaches to its own event interface on its container.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpguid, out localConnectionPoint);
            this.m_ConnectionPoint = localConnectionPoint;
            // Starts an empty list that every add appends to and every remove scans from the
            // front.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// This event is emitted when the device moves between operational states.
        /// </summary>
        public void add_StateChanged(IBulkStageDeviceEvents_StateChangedEventHandler value) {
            // The try/finally pair around Enter and Exit guarantees the monitor is released if
            // Init or Advise throws.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IBulkStageDeviceEvents_SinkHelper sinkHelper = new IBulkStageDeviceEvents_SinkHelper();
                int eventCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out eventCookie);
                sinkHelper.m_dwCookie = eventCookie;
                // Only the state field is set, so this helper's StateChanged method forwards and
                // its other five event methods return immediately.
                sinkHelper.m_StateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// This event is emitted when the device moves between operational states.
        /// </summary>
        public void remove_StateChanged(IBulkStageDeviceEvents_StateChangedEventHandler value) {
            // Removes the first helper whose state field equals value; null or unknown handlers
            // match nothing, because of the null test and Equals.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int numSinks = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < numSinks); i = (i + 1)) {
                        IBulkStageDeviceEvents_SinkHelper sinkHelper = ((IBulkStageDeviceEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_StateChangedDelegate != null) 
                                    && sinkHelper.m_StateChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Worked case: with helpers for StateChanged and
                            // HomingProgressChanged, numSinks is 2. Removing the state helper
                            // leaves one helper, so the connection point stays.
                            if ((numSinks > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// This event is emitted when the set of axes known to be in their home positions changes.
        /// </summary>
        public void add_HomedAxesChanged(IBulkStageDeviceEvents_HomedAxesChangedEventHandler value) {
            // A first add for homed axes performs the lookup even if no other event has
            // subscribers yet.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IBulkStageDeviceEvents_SinkHelper sinkHelper = new IBulkStageDeviceEvents_SinkHelper();
                int eventCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out eventCookie);
                sinkHelper.m_dwCookie = eventCookie;
                // The homed-axes field is the only one set here, so this helper forwards only
                // HomedAxesChanged calls.
                sinkHelper.m_HomedAxesChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// This event is emitted when the set of axes known to be in their home positions changes.
        /// </summary>
        public void remove_HomedAxesChanged(IBulkStageDeviceEvents_HomedAxesChangedEventHandler value) {
            // Stops at the first match; the break before the count test means RemoveAt never
            // shifts an index that is read again.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int numSinks = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < numSinks); i = (i + 1)) {
                        IBulkStageDeviceEvents_SinkHelper sinkHelper = ((IBulkStageDeviceEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_HomedAxesChangedDelegate != null) 
                                    && sinkHelper.m_HomedAxesChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((numSinks > 1)) {
                                break;
                            }
                            // Runs only when numSinks was 1, i.e. this helper was the last one
                            // listed.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// This event is emitted when the set of locked axes changes.
        /// </summary>
        public void add_LockedAxesChanged(IBulkStageDeviceEvents_LockedAxesChangedEventHandler value) {
            // Each call advises one more helper, even if an equal handler is already subscribed.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IBulkStageDeviceEvents_SinkHelper sinkHelper = new IBulkStageDeviceEvents_SinkHelper();
                int eventCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out eventCookie);
                sinkHelper.m_dwCookie = eventCookie;
                // The locked-axes field set here is the one LockedAxesChanged on the helper
                // forwards to.
                sinkHelper.m_LockedAxesChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// This event is emitted when the set of locked axes changes.
        /// </summary>
        public void remove_LockedAxesChanged(IBulkStageDeviceEvents_LockedAxesChangedEventHandler value) {
            // Matches only helpers whose locked-axes field equals value; helpers for other events
            // are skipped by the null test.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int numSinks = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < numSinks); i = (i + 1)) {
                        IBulkStageDeviceEvents_SinkHelper sinkHelper = ((IBulkStageDeviceEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_LockedAxesChangedDelegate != null) 
                                    && sinkHelper.m_LockedAxesChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((numSinks > 1)) {
                                break;
                            }
                            // Releasing here happens after Unadvise of the last cookie; both
                            // fields become null, so Dispose afterwards does nothing.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// This event is emitted when the set of homeable axes changes.
        /// </summary>
        public void add_HomeableAxesChanged(IBulkStageDeviceEvents_HomeableAxesChangedEventHandler value) {
            // Holds the provider's monitor so the lookup, the Advise call and the list append
            // happen as one step for other callers.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IBulkStageDeviceEvents_SinkHelper sinkHelper = new IBulkStageDeviceEvents_SinkHelper();
                int eventCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out eventCookie);
                sinkHelper.m_dwCookie = eventCookie;
                sinkHelper.m_HomeableAxesChangedDelegate = value;
                // Appended after a successful Advise, so the list only holds helpers with a cookie
                // from that call.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// This event is emitted when the set of homeable axes changes.
        /// </summary>
        public void remove_HomeableAxesChanged(IBulkStageDeviceEvents_HomeableAxesChangedEventHandler value) {
            // When the list is null, because nothing was added or all handlers were removed, the
            // method returns with no change.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int numSinks = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < numSinks); i = (i + 1)) {
                        IBulkStageDeviceEvents_SinkHelper sinkHelper = ((IBulkStageDeviceEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_HomeableAxesChangedDelegate != null) 
                                    && sinkHelper.m_HomeableAxesChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // At least one helper is left in the list when numSinks exceeds 1, so
                            // the shared connection point must stay.
                            if ((numSinks > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// This event is emitted when the homing activity state of the device changes.
        /// </summary>
        public void add_HomingInProgressChanged(IBulkStageDeviceEvents_HomingInProgressChangedEventHandler value) {
            // Subscribes a handler for homing-activity changes; an exception from Init or Advise
            // leaves the list unchanged.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IBulkStageDeviceEvents_SinkHelper sinkHelper = new IBulkStageDeviceEvents_SinkHelper();
                int eventCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out eventCookie);
                sinkHelper.m_dwCookie = eventCookie;
                // Stored in the homing-in-progress field, so this helper forwards both true and
                // false values from the source.
                sinkHelper.m_HomingInProgressChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// This event is emitted when the homing activity state of the device changes.
        /// </summary>
        public void remove_HomingInProgressChanged(IBulkStageDeviceEvents_HomingInProgressChangedEventHandler value) {
            // A delegate equal to one added earlier finds that helper, even if it is a different
            // instance built over the same target and method.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int numSinks = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < numSinks); i = (i + 1)) {
                        IBulkStageDeviceEvents_SinkHelper sinkHelper = ((IBulkStageDeviceEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_HomingInProgressChangedDelegate != null) 
                                    && sinkHelper.m_HomingInProgressChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((numSinks > 1)) {
                                break;
                            }
                            // The runtime's reference to the connection point is dropped before
                            // the fields are cleared, inside the monitor.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// This event is emitted when the homing progress changes.
        /// </summary>
        public void add_HomingProgressChanged(IBulkStageDeviceEvents_HomingProgressChangedEventHandler value) {
            // Adds one subscription for homing progress; each handler is notified through its own
            // helper.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IBulkStageDeviceEvents_SinkHelper sinkHelper = new IBulkStageDeviceEvents_SinkHelper();
                int eventCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out eventCookie);
                sinkHelper.m_dwCookie = eventCookie;
                // This helper will forward every percentComplete value that HomingProgressChanged
                // receives.
                sinkHelper.m_HomingProgressChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// This event is emitted when the homing progress changes.
        /// </summary>
        public void remove_HomingProgressChanged(IBulkStageDeviceEvents_HomingProgressChangedEventHandler value) {
            // Finds the first helper in add order whose homing-progress field equals value and
            // unadvises only that one.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int numSinks = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < numSinks); i = (i + 1)) {
                        IBulkStageDeviceEvents_SinkHelper sinkHelper = ((IBulkStageDeviceEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_HomingProgressChangedDelegate != null) 
                                    && sinkHelper.m_HomingProgressChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((numSinks > 1)) {
                                break;
                            }
                            // After this release, the next add for any bulk stage event runs Init
                            // and looks up the connection point again.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// Constructor.
        /// </summary>
        public IBulkStageDeviceEvents_EventProvider(object container) {
            // The cast fails with InvalidCastException if container does not implement
            // IConnectionPointContainer; no COM subscription exists until the first add.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose() {
            // Shares the provider's monitor with every add and remove, so no helper is appended
            // while the list is being walked below.
            lock (this) {
                // Skips all COM calls when nothing is subscribed, which makes a second Dispose do
                // nothing.
                if (m_ConnectionPoint != null) {
                    // Unadvises each remaining helper by its cookie while the connection point is
                    // still held, then releases it.
                    foreach (IBulkStageDeviceEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // Clearing both fields lets a later add subscribe again through Init, using
                    // the container kept from the constructor.
                    m_aEventSinkHelpers = null;
                }
            }
            // Called every time Dispose runs, whether or not anything was released.
            GC.SuppressFinalize(this);
        }
    }
}
