/*
 * Connects .NET delegates to COM connection-point events. There are two parallel sets, one for
 * IColumn2Events and one for IColumn2Events2, plus a sink class for beam-current events. A
 * provider wraps the COM object's IConnectionPointContainer and looks up its connection point only
 * when the first handler is added. Each add creates a new sink helper that holds that one
 * delegate, advises it, and keeps it with its cookie in a list. Each remove finds the first
 * matching helper, unadvises it by cookie and, once no helpers remain, releases the connection
 * point so the next add starts over. COM calls the sink helpers, and each event method forwards to
 * its own delegate only when that delegate is set.
 */
#pragma warning disable CS1591,CS0108,CS0114

namespace IomOpticsRCW
{
    internal sealed partial class IColumn2Events_EventProvider : IColumn2Events_Event, global::System.IDisposable {
        /// <summary>
        /// Held weakly (trackResurrection false), so the provider does not keep the COM event
        /// source alive. Only Init reads Target, when a connection point is needed.
        /// </summary>
        private global::System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One IColumn2Events_SinkHelper per added handler, kept in add order. It is created by
        /// Init and set to null, together with m_ConnectionPoint, when the last helper is removed
        /// or Dispose runs.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means nothing is advised. Every add method tests it to decide whether Init must run
        /// before Advise.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point for the event interface named by the GUID below and starts
        /// an empty helper list. It is called only from add methods, under the provider lock and
        /// only while m_ConnectionPoint is null, so a list that still holds helpers is never
        /// replaced.
        /// </summary>
        private void Init(){
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = default;
            // The Guid(byte[]) constructor needs exactly sixteen bytes. The resulting interface ID
            // selects which of the container's connection points FindConnectionPoint returns.
            global::System.Guid g = new global::System.Guid(new byte[] {0x5a, 0xb5, 0x48, 0x38, 0xb5, 0x52, 0x2, 0x40, 0xbd, 0x12, 0xc5, 0x61, 0x6, 0xdf, 0x65, 0x91});
            ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref g, out pCP);
            // The connection point and the new list are both set under the caller's lock, so other
            // add, remove or Dispose calls never see one without the other.
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes one handler. Under the provider lock it creates the connection on first use,
        /// advises a fresh helper and records it. Adding the same delegate twice creates two
        /// helpers and two COM connections, so that handler then runs twice for each event.
        /// </summary>
        public void add_ColumnModeChanged(IColumn2Events_ColumnModeChangedEventHandler value){
            IColumn2Events_SinkHelper sinkHelper = default;
            int cookie = default;
            // Monitor.Enter sets this only once the lock is held, so the finally block releases
            // only a lock this call actually owns.
            bool lockTaken = default;
            try {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                // True on the first add after construction, after Dispose, or after the last
                // handler was removed; each case needs a fresh connection point and list.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                
                // Each helper carries a single delegate. Its other delegate fields stay null, so
                // calls for the other events reaching this sink do nothing.
                sinkHelper = new IColumn2Events_SinkHelper();
                cookie = 0;
                // Advise registers the helper with the COM object as an event sink and returns a
                // cookie for this connection. If Advise throws, nothing is added to the list and
                // the finally block still releases the lock.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie is the only handle for undoing this connection later, in remove or
                // Dispose.
                sinkHelper.m_dwCookie = cookie;
                // Set after Advise. An event delivered in between would find a null delegate in
                // the helper and be ignored.
                sinkHelper.m_ColumnModeChangedDelegate = value;
                // The list order is the order remove searches in, so among duplicates the earliest
                // subscription is matched first.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                // Runs even when Init or Advise throws, so a failed subscription never leaves the
                // provider locked.
                if (lockTaken) {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes one handler. It scans the helpers in add order for the first one whose
        /// ColumnModeChanged delegate equals value, drops it from the list and unadvises its
        /// cookie. A value that was never added, or a call made before any add, changes nothing.
        /// </summary>
        public void remove_ColumnModeChanged(IColumn2Events_ColumnModeChangedEventHandler value){
            int helperCount = default;
            int helperIndex = default;
            IColumn2Events_SinkHelper sinkHelper = default;
            // Same lock pattern as the add methods, so a remove never overlaps an add or Dispose
            // on this provider.
            bool lockTaken = default;
            try {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                // Null before the first add and after the last removal or Dispose; in those states
                // there is nothing to unsubscribe.
                if ((this.m_aEventSinkHelpers != null)) {
                    // Read before any removal. The comparison below uses it to tell whether other
                    // helpers remain.
                    helperCount = this.m_aEventSinkHelpers.Count;
                    for (helperIndex = 0; (helperIndex < helperCount); helperIndex = (helperIndex + 1)) {
                        sinkHelper = ((IColumn2Events_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                        // The null test skips helpers made for other events. A null value matches
                        // no helper, because Equals(null) is false for a set delegate.
                        if (((sinkHelper.m_ColumnModeChangedDelegate != null) 
                                    && sinkHelper.m_ColumnModeChangedDelegate.Equals(value))) {
                            // The list entry is dropped first. Unadvise then ends the COM
                            // connection using the cookie saved when the helper was added.
                            this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            {
                                // helperCount is the size before RemoveAt, so a value above 1
                                // means helpers for this or any other event remain and the
                                // connection point is kept. For example, with 3 helpers, removing
                                // one leaves 2 and the connection stays; with 1, the list is now
                                // empty and teardown follows.
                                if ((helperCount > 1)) {
                                    break;
                                }
                                
                                // Releases the runtime callable wrapper's hold on the connection
                                // point now, instead of waiting for garbage collection.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                // Setting both fields to null returns the provider to its initial
                                // state, so the next add of any event runs Init again.
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops after the first match, so a duplicate subscription of the same
                            // delegate stays advised until removed separately.
                            break;
                        }
                        
                    }
                    
                }
                
            }
            finally {
                if (lockTaken) {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same steps as add_ColumnModeChanged, but stores the handler in the ScanRotationChanged
        /// field. The helper is advised for the whole event interface and forwards only this event.
        /// </summary>
        public void add_ScanRotationChanged(IColumn2Events_ScanRotationChangedEventHandler value){
            IColumn2Events_SinkHelper sinkHelper = default;
            int cookie = default;
            bool lockTaken = default;
            try {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                
                sinkHelper = new IColumn2Events_SinkHelper();
                cookie = 0;
                // Every add, whatever its event, advises on the same connection point, so one COM
                // connection exists per handler, not per event.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ScanRotationChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same search and teardown as remove_ColumnModeChanged, matching on the
        /// ScanRotationChanged field. Helpers for all events share one list, so removing the last
        /// rotation handler keeps the connection while other handlers remain.
        /// </summary>
        public void remove_ScanRotationChanged(IColumn2Events_ScanRotationChangedEventHandler value){
            int helperCount = default;
            int helperIndex = default;
            IColumn2Events_SinkHelper sinkHelper = default;
            bool lockTaken = default;
            try {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    helperCount = this.m_aEventSinkHelpers.Count;
                    for (helperIndex = 0; (helperIndex < helperCount); helperIndex = (helperIndex + 1)) {
                        sinkHelper = ((IColumn2Events_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                        if (((sinkHelper.m_ScanRotationChangedDelegate != null) 
                                    && sinkHelper.m_ScanRotationChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            {
                                // Counts helpers for every event, not just rotation, so the
                                // connection point survives while any other handler is attached.
                                if ((helperCount > 1)) {
                                    break;
                                }
                                
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Subscribes a handler that receives both a beam and its forced-blank state, using the
        /// same advise-and-record steps; each call costs one Advise and one list entry.
        /// </summary>
        public void add_ForcedBlankStateChanged(IColumn2Events_ForcedBlankStateChangedEventHandler value){
            IColumn2Events_SinkHelper sinkHelper = default;
            int cookie = default;
            bool lockTaken = default;
            try {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                
                sinkHelper = new IColumn2Events_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this field is set on the new helper, so its calls for the other events on
                // the interface are ignored.
                sinkHelper.m_ForcedBlankStateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes the first helper whose ForcedBlankStateChanged delegate equals value, under the
        /// same rules and teardown as the other remove methods.
        /// </summary>
        public void remove_ForcedBlankStateChanged(IColumn2Events_ForcedBlankStateChangedEventHandler value){
            int helperCount = default;
            int helperIndex = default;
            IColumn2Events_SinkHelper sinkHelper = default;
            bool lockTaken = default;
            try {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    helperCount = this.m_aEventSinkHelpers.Count;
                    for (helperIndex = 0; (helperIndex < helperCount); helperIndex = (helperIndex + 1)) {
                        sinkHelper = ((IColumn2Events_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                        if (((sinkHelper.m_ForcedBlankStateChangedDelegate != null) 
                                    && sinkHelper.m_ForcedBlankStateChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            {
                                // The teardown below runs only when this helper was the list's
                                // only entry.
                                if ((helperCount > 1)) {
                                    break;
                                }
                                
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Subscribes a handler for the gun blanker's blanked flag through a new advised helper,
        /// following add_ColumnModeChanged.
        /// </summary>
        public void add_GunBlankerBlankingChanged(IColumn2Events_GunBlankerBlankingChangedEventHandler value){
            IColumn2Events_SinkHelper sinkHelper = default;
            int cookie = default;
            bool lockTaken = default;
            try {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                
                sinkHelper = new IColumn2Events_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Set after Advise, as in the other add methods.
                sinkHelper.m_GunBlankerBlankingChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes the first helper whose GunBlankerBlankingChanged delegate equals value; other
        /// helpers and their connections are left alone.
        /// </summary>
        public void remove_GunBlankerBlankingChanged(IColumn2Events_GunBlankerBlankingChangedEventHandler value){
            int helperCount = default;
            int helperIndex = default;
            IColumn2Events_SinkHelper sinkHelper = default;
            bool lockTaken = default;
            try {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    helperCount = this.m_aEventSinkHelpers.Count;
                    for (helperIndex = 0; (helperIndex < helperCount); helperIndex = (helperIndex + 1)) {
                        sinkHelper = ((IColumn2Events_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                        if (((sinkHelper.m_GunBlankerBlankingChangedDelegate != null) 
                                    && sinkHelper.m_GunBlankerBlankingChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            {
                                // Other helpers remain, so the connection point and list are kept
                                // for them.
                                if ((helperCount > 1)) {
                                    break;
                                }
                                
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Subscribes a handler for the objective-mode-allowed flag through a new advised helper,
        /// following add_ColumnModeChanged.
        /// </summary>
        public void add_ObjectiveModeAllowedChanged(IColumn2Events_ObjectiveModeAllowedChangedEventHandler value){
            IColumn2Events_SinkHelper sinkHelper = default;
            int cookie = default;
            bool lockTaken = default;
            try {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                
                sinkHelper = new IColumn2Events_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The cookie is already stored, so this helper can be unadvised even though its
                // delegate is set last.
                sinkHelper.m_ObjectiveModeAllowedChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes the first helper whose ObjectiveModeAllowedChanged delegate equals value, by the
        /// same scan and last-helper teardown as the other remove methods.
        /// </summary>
        public void remove_ObjectiveModeAllowedChanged(IColumn2Events_ObjectiveModeAllowedChangedEventHandler value){
            int helperCount = default;
            int helperIndex = default;
            IColumn2Events_SinkHelper sinkHelper = default;
            bool lockTaken = default;
            try {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    helperCount = this.m_aEventSinkHelpers.Count;
                    for (helperIndex = 0; (helperIndex < helperCount); helperIndex = (helperIndex + 1)) {
                        sinkHelper = ((IColumn2Events_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                        if (((sinkHelper.m_ObjectiveModeAllowedChangedDelegate != null) 
                                    && sinkHelper.m_ObjectiveModeAllowedChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            {
                                if ((helperCount > 1)) {
                                    break;
                                }
                                
                                // Reached only when the removed helper was the last one in the
                                // list.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Takes the COM object that raises the events. The cast throws InvalidCastException if the
        /// object does not expose IConnectionPointContainer, so an unsuitable object fails here. No
        /// connection point is looked up until the first add.
        /// </summary>
        public IColumn2Events_EventProvider(object container)  {
            this.m_wkConnectionPointContainer = new global::System.WeakReference(((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }

        /// <summary>
        /// Unadvises every remaining helper by its cookie, releases the connection point and clears
        /// both fields, under the same monitor as add and remove. With no handlers attached, only
        /// SuppressFinalize runs. A second call finds a null connection point and skips the
        /// teardown. A later add would open a new connection through Init.
        /// </summary>
        public void Dispose(){
            lock (this) {
                if (this.m_ConnectionPoint != null) {
                    // The list is read while its entries are still present; the whole list is
                    // dropped when the field is set to null below.
                    foreach (IColumn2Events_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock because it affects only how the garbage collector treats this
            // object.
            global::System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// COM-visible sink that IColumn2Events2_EventProvider advises on the connection point. COM
    /// calls its methods for every IColumn2Events2 event, and each forwards to its own delegate
    /// field only when set. ClassInterfaceType.None exposes only the implemented event interface to
    /// COM, and FHidden hides the type in type-library browsers.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IColumn2Events2_SinkHelper : IColumn2Events2 {
        /// <summary>
        /// Cookie from Advise for this sink. It is 0 until the provider stores the real value, and
        /// it is what Unadvise is later given.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The provider's add methods set only one of these delegate fields on each helper, so each
        /// helper forwards just one event.
        /// </summary>
        public IColumn2Events2_ColumnModeChangedEventHandler m_ColumnModeChangedDelegate;
        public IColumn2Events2_ScanRotationChangedEventHandler m_ScanRotationChangedDelegate;
        public IColumn2Events2_ForcedBlankStateChangedEventHandler m_ForcedBlankStateChangedDelegate;
        public IColumn2Events2_GunBlankerBlankingChangedEventHandler m_GunBlankerBlankingChangedDelegate;
        public IColumn2Events2_ObjectiveModeAllowedChangedEventHandler m_ObjectiveModeAllowedChangedDelegate;

        /// <summary>
        /// Called by COM when the column mode changes. With no handler set, the call returns
        /// without effect; this is how helpers made for other events ignore it.
        /// </summary>
        public void ColumnModeChanged(
                        object Mode)  {
            if ((this.m_ColumnModeChangedDelegate != null)) {
                this.m_ColumnModeChangedDelegate(Mode);
            }

        }

        /// <summary>
        /// Forwards the new scan rotation value unchanged when a rotation handler is set.
        /// </summary>
        public void ScanRotationChanged(
                        double Rotation)  {
            if ((this.m_ScanRotationChangedDelegate != null)) {
                this.m_ScanRotationChangedDelegate(Rotation);
            }

        }

        /// <summary>
        /// Passes both the beam and its forced-blank state through, in the order COM supplied them.
        /// </summary>
        public void ForcedBlankStateChanged(
                        enBeam Beam, 
                        enForcedBlankState State)  {
            if ((this.m_ForcedBlankStateChangedDelegate != null)) {
                this.m_ForcedBlankStateChangedDelegate(Beam, State);
            }

        }

        /// <summary>
        /// Forwards the blanked flag when a gun-blanker handler is set; otherwise does nothing.
        /// </summary>
        public void GunBlankerBlankingChanged(
                        bool Blanked)  {
            if ((this.m_GunBlankerBlankingChangedDelegate != null)) {
                this.m_GunBlankerBlankingChangedDelegate(Blanked);
            }

        }

        /// <summary>
        /// Forwards the allowed flag when an objective-mode handler is set; otherwise does nothing.
        /// </summary>
        public void ObjectiveModeAllowedChanged(
                        bool Allowed)  {
            if ((this.m_ObjectiveModeAllowedChangedDelegate != null)) {
                this.m_ObjectiveModeAllowedChangedDelegate(Allowed);
            }

        }

        /// <summary>
        /// Internal, so only this assembly creates sinks. It starts with cookie 0 and no handlers,
        /// the same values the fields would default to.
        /// </summary>
        internal IColumn2Events2_SinkHelper()  {
            this.m_dwCookie = 0;
            this.m_ColumnModeChangedDelegate = null;
            this.m_ScanRotationChangedDelegate = null;
            this.m_ForcedBlankStateChangedDelegate = null;
            this.m_GunBlankerBlankingChangedDelegate = null;
            this.m_ObjectiveModeAllowedChangedDelegate = null;
        }
    }

    internal sealed partial class IColumn2Events2_EventProvider : IColumn2Events2_Event, global::System.IDisposable {
        /// <summary>
        /// Weak handle to the event source, as in IColumn2Events_EventProvider, so this provider
        /// does not extend the COM object's lifetime.
        /// </summary>
        private global::System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// IColumn2Events2_SinkHelper entries, one per added handler; set and cleared together with
        /// m_ConnectionPoint.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no connection exists yet, or it was torn down by the last remove or by
        /// Dispose.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up this provider's own connection point and starts an empty list. The GUID differs
        /// from the one in IColumn2Events_EventProvider.Init, so the two providers use separate
        /// connection points on their containers.
        /// </summary>
        private void Init(){
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = default;
            // Sixteen bytes as the Guid(byte[]) constructor requires. They select the connection
            // point whose events IColumn2Events2_SinkHelper receives.
            global::System.Guid g = new global::System.Guid(new byte[] {0x5f, 0xb9, 0xa0, 0xf, 0x4f, 0x3, 0x5b, 0x4e, 0x97, 0xf6, 0x25, 0xd1, 0xa, 0x41, 0x22, 0xac});
            ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref g, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes through a new IColumn2Events2_SinkHelper, with the same locking, lazy Init,
        /// Advise and cookie steps as add_ColumnModeChanged in IColumn2Events_EventProvider.
        /// </summary>
        public void add_ColumnModeChanged(IColumn2Events2_ColumnModeChangedEventHandler value){
            IColumn2Events2_SinkHelper sinkHelper = default;
            int cookie = default;
            bool lockTaken = default;
            try {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                
                sinkHelper = new IColumn2Events2_SinkHelper();
                cookie = 0;
                // The cookie from Advise is stored on the helper before the helper enters the
                // list.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ColumnModeChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes the first helper whose ColumnModeChanged delegate equals value. When it was the
        /// last helper, the connection point is released and the next add reconnects.
        /// </summary>
        public void remove_ColumnModeChanged(IColumn2Events2_ColumnModeChangedEventHandler value){
            int helperCount = default;
            int helperIndex = default;
            IColumn2Events2_SinkHelper sinkHelper = default;
            bool lockTaken = default;
            try {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    helperCount = this.m_aEventSinkHelpers.Count;
                    for (helperIndex = 0; (helperIndex < helperCount); helperIndex = (helperIndex + 1)) {
                        sinkHelper = ((IColumn2Events2_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                        if (((sinkHelper.m_ColumnModeChangedDelegate != null) 
                                    && sinkHelper.m_ColumnModeChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            {
                                // Compares the pre-removal count with 1, so teardown happens only
                                // when the list has just become empty.
                                if ((helperCount > 1)) {
                                    break;
                                }
                                
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Subscribes a rotation handler through its own advised helper; the helper passes the
        /// double value through unchanged.
        /// </summary>
        public void add_ScanRotationChanged(IColumn2Events2_ScanRotationChangedEventHandler value){
            IColumn2Events2_SinkHelper sinkHelper = default;
            int cookie = default;
            bool lockTaken = default;
            try {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                
                sinkHelper = new IColumn2Events2_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ScanRotationChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes the first helper matching value on the ScanRotationChanged field and releases
        /// the connection only once no helpers of any kind remain.
        /// </summary>
        public void remove_ScanRotationChanged(IColumn2Events2_ScanRotationChangedEventHandler value){
            int helperCount = default;
            int helperIndex = default;
            IColumn2Events2_SinkHelper sinkHelper = default;
            bool lockTaken = default;
            try {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    helperCount = this.m_aEventSinkHelpers.Count;
                    for (helperIndex = 0; (helperIndex < helperCount); helperIndex = (helperIndex + 1)) {
                        sinkHelper = ((IColumn2Events2_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                        if (((sinkHelper.m_ScanRotationChangedDelegate != null) 
                                    && sinkHelper.m_ScanRotationChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            {
                                if ((helperCount > 1)) {
                                    break;
                                }
                                
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Subscribes a beam and forced-blank-state handler through its own advised helper.
        /// </summary>
        public void add_ForcedBlankStateChanged(IColumn2Events2_ForcedBlankStateChangedEventHandler value){
            IColumn2Events2_SinkHelper sinkHelper = default;
            int cookie = default;
            bool lockTaken = default;
            try {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                
                sinkHelper = new IColumn2Events2_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ForcedBlankStateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes the first helper matching value on the ForcedBlankStateChanged field, under the
        /// same rules as the other remove methods here.
        /// </summary>
        public void remove_ForcedBlankStateChanged(IColumn2Events2_ForcedBlankStateChangedEventHandler value){
            int helperCount = default;
            int helperIndex = default;
            IColumn2Events2_SinkHelper sinkHelper = default;
            bool lockTaken = default;
            try {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    helperCount = this.m_aEventSinkHelpers.Count;
                    for (helperIndex = 0; (helperIndex < helperCount); helperIndex = (helperIndex + 1)) {
                        sinkHelper = ((IColumn2Events2_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                        if (((sinkHelper.m_ForcedBlankStateChangedDelegate != null) 
                                    && sinkHelper.m_ForcedBlankStateChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            {
                                if ((helperCount > 1)) {
                                    break;
                                }
                                
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Subscribes a gun-blanker handler through its own advised helper.
        /// </summary>
        public void add_GunBlankerBlankingChanged(IColumn2Events2_GunBlankerBlankingChangedEventHandler value){
            IColumn2Events2_SinkHelper sinkHelper = default;
            int cookie = default;
            bool lockTaken = default;
            try {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                
                sinkHelper = new IColumn2Events2_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_GunBlankerBlankingChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes the first helper matching value on the GunBlankerBlankingChanged field, keeping
        /// the connection while other helpers remain.
        /// </summary>
        public void remove_GunBlankerBlankingChanged(IColumn2Events2_GunBlankerBlankingChangedEventHandler value){
            int helperCount = default;
            int helperIndex = default;
            IColumn2Events2_SinkHelper sinkHelper = default;
            bool lockTaken = default;
            try {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    helperCount = this.m_aEventSinkHelpers.Count;
                    for (helperIndex = 0; (helperIndex < helperCount); helperIndex = (helperIndex + 1)) {
                        sinkHelper = ((IColumn2Events2_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                        if (((sinkHelper.m_GunBlankerBlankingChangedDelegate != null) 
                                    && sinkHelper.m_GunBlankerBlankingChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            {
                                if ((helperCount > 1)) {
                                    break;
                                }
                                
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Subscribes an objective-mode-allowed handler through its own advised helper.
        /// </summary>
        public void add_ObjectiveModeAllowedChanged(IColumn2Events2_ObjectiveModeAllowedChangedEventHandler value){
            IColumn2Events2_SinkHelper sinkHelper = default;
            int cookie = default;
            bool lockTaken = default;
            try {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                
                sinkHelper = new IColumn2Events2_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ObjectiveModeAllowedChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes the first helper matching value on the ObjectiveModeAllowedChanged field;
        /// passing an unknown delegate leaves every helper in place.
        /// </summary>
        public void remove_ObjectiveModeAllowedChanged(IColumn2Events2_ObjectiveModeAllowedChangedEventHandler value){
            int helperCount = default;
            int helperIndex = default;
            IColumn2Events2_SinkHelper sinkHelper = default;
            bool lockTaken = default;
            try {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    helperCount = this.m_aEventSinkHelpers.Count;
                    for (helperIndex = 0; (helperIndex < helperCount); helperIndex = (helperIndex + 1)) {
                        sinkHelper = ((IColumn2Events2_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                        if (((sinkHelper.m_ObjectiveModeAllowedChangedDelegate != null) 
                                    && sinkHelper.m_ObjectiveModeAllowedChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            {
                                if ((helperCount > 1)) {
                                    break;
                                }
                                
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Takes and checks the COM container as the IColumn2Events provider's constructor does; no
        /// connection point is looked up until an add.
        /// </summary>
        public IColumn2Events2_EventProvider(object container)  {
            this.m_wkConnectionPointContainer = new global::System.WeakReference(((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }

        /// <summary>
        /// Unadvises and releases everything this provider holds, under its own monitor. Safe to
        /// repeat, since the guard skips teardown once the connection point is null.
        /// </summary>
        public void Dispose(){
            lock (this) {
                if (this.m_ConnectionPoint != null) {
                    foreach (IColumn2Events2_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            global::System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// COM-visible sink for beam-current control events, built like the column sinks: a cookie
    /// field and two delegate fields, each forwarded to only when set. The same attributes keep COM
    /// to the implemented event interface and hide the type in type libraries.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IBeamCurrentControlEvents_SinkHelper : IBeamCurrentControlEvents {
        /// <summary>
        /// Holds the Advise cookie for this sink once whoever advises it stores the value; 0 until
        /// then.
        /// </summary>
        public int m_dwCookie;
        public IBeamCurrentControlEvents_AvailableChangedEventHandler m_AvailableChangedDelegate;
        public IBeamCurrentControlEvents_SetBeamCurrentSettledEventHandler m_SetBeamCurrentSettledDelegate;

        /// <summary>
        /// Forwards the availability flag when a handler is set; otherwise the event is ignored.
        /// </summary>
        public void AvailableChanged(
                        bool Available)  {
            if ((this.m_AvailableChangedDelegate != null)) {
                this.m_AvailableChangedDelegate(Available);
            }

        }

        /// <summary>
        /// Forwards the settled beam-current value, a double, unchanged when a handler is set.
        /// </summary>
        public void SetBeamCurrentSettled(
                        double SettledBC)  {
            if ((this.m_SetBeamCurrentSettledDelegate != null)) {
                this.m_SetBeamCurrentSettledDelegate(SettledBC);
            }

        }

        /// <summary>
        /// Internal constructor: sinks start with cookie 0 and no handlers until the code that
        /// advises them fills these fields in.
        /// </summary>
        internal IBeamCurrentControlEvents_SinkHelper()  {
            this.m_dwCookie = 0;
            this.m_AvailableChangedDelegate = null;
            this.m_SetBeamCurrentSettledDelegate = null;
        }
    }
}
