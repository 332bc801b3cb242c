/*
 * Bridges the COM events of a retractable state control to .NET delegates. Each of the nine add_
 * methods advises a new sink helper carrying one handler, and each remove_ finds and unadvises the
 * first helper holding an equal handler. The connection point is looked up only when the first
 * subscription arrives, through Init. It is released when the last helper is removed or when
 * Dispose runs, after which another add starts over. All helpers share one list and one connection
 * point, and every method that touches them holds this object's monitor.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    internal sealed partial class IRetractableStateControlEvents_EventProvider : IRetractableStateControlEvents_Event, IDisposable {
        
        /// <summary>
        /// Kept for the provider's whole lifetime, so Init can look the connection point up again
        /// after a full teardown.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// A mixed list: helpers from different add methods sit side by side, and each has at most
        /// one non-null delegate field.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Non-null exactly while m_aEventSinkHelpers is non-null: Init sets both, and every
        /// teardown path clears both.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// If the lookup throws, m_ConnectionPoint stays null, so a later add calls Init again.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // Interface ID of the outgoing interface to look up; the bytes are laid out as the
            // Guid(byte[]) constructor expects.
            System.Guid riid = new System.Guid(new byte[16] { 66, 126, 92, 201, 156, 91, 3, 64, 191, 101, 71, 97, 39, 217, 75, 222 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Advises a fresh helper for OnValueChanged. Nothing checks whether value is null or
        /// already subscribed, so each call makes one new connection.
        /// </summary>
        public void add_OnValueChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnValueChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // Init runs only from the add methods, so a provider that nobody subscribes to
                // never queries the container.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // One helper per subscription rather than per event kind, so the other eight
                // delegate fields of this helper stay null.
                Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper();
                int cookie = 0;
                // The cookie returned here is the only handle for Unadvise, which is why it is
                // copied onto the helper before the helper is stored.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnValueChangedDelegate = value;
                // Only helpers that reach this line can later be found by a remove or by Dispose.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Finds the first helper whose value-changed delegate equals value, unadvises it and
        /// stops; any other helpers holding an equal delegate stay subscribed.
        /// </summary>
        public void remove_OnValueChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnValueChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // Null means either no add has happened yet or the connection was already torn
                // down; in both cases there is nothing to unadvise.
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    if ((0 < helperCount)) {
                        do {
                            Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                            // Checking for null first skips helpers that belong to other events
                            // before Equals is called.
                            if (((sinkHelper.m_OnValueChangedDelegate != null) 
                                        && sinkHelper.m_OnValueChangedDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                                // Unadvise takes the cookie recorded by the add, which is why the
                                // helper keeps it.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((helperCount == 1)) {
                                    // Drops this wrapper's reference to the connection point; this
                                    // happens only when no helper is left to need it.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // break ends the loop right after RemoveAt, so the shifted
                                // positions of the remaining helpers are never read.
                                break;
                            }
                            // Without a match, the loop visits each index from 0 to helperCount -
                            // 1 once and then ends.
                            helperIndex = (helperIndex + 1);
                        }
                        while ((helperIndex < helperCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Target-value subscription; apart from the delegate field it fills, it matches
        /// add_OnValueChanged, including the separate helper it creates.
        /// </summary>
        public void add_OnTargetValueChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnTargetValueChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper();
                int cookie = 0;
                // Advise registers the helper as a sink for the whole event interface, not only
                // for the target-value event.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // When value is null, the helper stays advised with no delegate, and every
                // callback it receives is dropped.
                sinkHelper.m_OnTargetValueChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// A handler added through OnValueChanged is not removed here even if it has the same
        /// target and method, because this loop reads only the target-value field.
        /// </summary>
        public void remove_OnTargetValueChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnTargetValueChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    if ((0 < helperCount)) {
                        do {
                            Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                            if (((sinkHelper.m_OnTargetValueChangedDelegate != null) 
                                        && sinkHelper.m_OnTargetValueChangedDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // After this step the list and the connection are gone; the null
                                // m_ConnectionPoint makes the next add reconnect through Init.
                                if ((helperCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            helperIndex = (helperIndex + 1);
                        }
                        while ((helperIndex < helperCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// OnFinished subscription; the helper method it feeds takes no arguments.
        /// </summary>
        public void add_OnFinished(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnFinishedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnFinishedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// A handler added twice needs two calls to remove, because each call takes out only the
        /// earliest matching helper.
        /// </summary>
        public void remove_OnFinished(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnFinishedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    if ((0 < helperCount)) {
                        do {
                            Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                            if (((sinkHelper.m_OnFinishedDelegate != null) 
                                        && sinkHelper.m_OnFinishedDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: with three helpers, one each for OnFinished, OnError
                                // and OnValueChanged, removing the OnFinished one reads
                                // helperCount 3, so the connection stays for the other two.
                                if ((helperCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            helperIndex = (helperIndex + 1);
                        }
                        while ((helperIndex < helperCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes to controllable-state changes; the handler later receives the bool that the
        /// source passes to the helper.
        /// </summary>
        public void add_OnControllableChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnControllableChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnControllableChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one controllable-state handler from the shared list.
        /// </summary>
        public void remove_OnControllableChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnControllableChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    // This guard covers a list that Init created but that holds nothing, as after
                    // a first add whose Advise threw.
                    if ((0 < helperCount)) {
                        do {
                            Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                            if (((sinkHelper.m_OnControllableChangedDelegate != null) 
                                        && sinkHelper.m_OnControllableChangedDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // A count of 1 is measured over helpers of every event, not only
                                // controllable-state ones.
                                if ((helperCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            helperIndex = (helperIndex + 1);
                        }
                        while ((helperIndex < helperCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Abortable-state subscription; because the whole sequence holds the monitor, concurrent
        /// adds join the list in the order they acquire it.
        /// </summary>
        public void add_OnAbortableChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnAbortableChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper();
                int cookie = 0;
                // Advise runs with the monitor held, so a slow source blocks other adds, removes
                // and Dispose on this provider until it returns.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnAbortableChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Returns without effect when value was never added through add_OnAbortableChanged.
        /// </summary>
        public void remove_OnAbortableChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnAbortableChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    if ((0 < helperCount)) {
                        do {
                            Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                            if (((sinkHelper.m_OnAbortableChangedDelegate != null) 
                                        && sinkHelper.m_OnAbortableChangedDelegate.Equals(value))) {
                                // RemoveAt happens before Unadvise, so if Unadvise throws, the
                                // helper is already gone from the list and the finally block still
                                // releases the monitor.
                                this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((helperCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            helperIndex = (helperIndex + 1);
                        }
                        while ((helperIndex < helperCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes to the allowed-state event; the helper keeps value in its state-allowed
        /// field.
        /// </summary>
        public void add_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnStateAllowedChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnStateAllowedChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Searches by the state-allowed field only; the search is linear in the number of helpers
        /// across all nine events.
        /// </summary>
        public void remove_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnStateAllowedChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    if ((0 < helperCount)) {
                        do {
                            Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                            if (((sinkHelper.m_OnStateAllowedChangedDelegate != null) 
                                        && sinkHelper.m_OnStateAllowedChangedDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((helperCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            helperIndex = (helperIndex + 1);
                        }
                        while ((helperIndex < helperCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// State-disallowed subscription, using the same connection point as every other event of
        /// this provider.
        /// </summary>
        public void add_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnStateDisallowedChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, the work done by Init is kept, so the connection point stays
                // open for the helpers that already exist.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnStateDisallowedChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one state-disallowed handler; whether the connection survives depends on the
        /// helpers of all events, not only this one.
        /// </summary>
        public void remove_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnStateDisallowedChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    if ((0 < helperCount)) {
                        do {
                            Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                            if (((sinkHelper.m_OnStateDisallowedChangedDelegate != null) 
                                        && sinkHelper.m_OnStateDisallowedChangedDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((helperCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            helperIndex = (helperIndex + 1);
                        }
                        while ((helperIndex < helperCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Error subscription; the handler receives the int error code exactly as the helper gets
        /// it.
        /// </summary>
        public void add_OnError(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnErrorEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnErrorDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes one error handler; called before any add, it finds m_aEventSinkHelpers null
        /// and does nothing.
        /// </summary>
        public void remove_OnError(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnErrorEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    if ((0 < helperCount)) {
                        do {
                            Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                            if (((sinkHelper.m_OnErrorDelegate != null) 
                                        && sinkHelper.m_OnErrorDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // The final removal of any event returns the provider to its
                                // constructed state, apart from the stored container.
                                if ((helperCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            helperIndex = (helperIndex + 1);
                        }
                        while ((helperIndex < helperCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The double-underscore accessor name matches the helper method _OnSynchronizedChanged and
        /// its m__OnSynchronizedChangedDelegate field.
        /// </summary>
        public void add__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents__OnSynchronizedChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m__OnSynchronizedChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on m__OnSynchronizedChangedDelegate; as with the other removes, a failed match
        /// leaves the list and the connection as they were.
        /// </summary>
        public void remove__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents__OnSynchronizedChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    if ((0 < helperCount)) {
                        do {
                            Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.IRetractableStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                            if (((sinkHelper.m__OnSynchronizedChangedDelegate != null) 
                                        && sinkHelper.m__OnSynchronizedChangedDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((helperCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            helperIndex = (helperIndex + 1);
                        }
                        while ((helperIndex < helperCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Stores the container only; the connection point lookup waits for the first add.
        /// </summary>
        public IRetractableStateControlEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Tears down the subscriptions of all nine events at once. Afterwards, an add reconnects
        /// through Init, while a remove finds nothing to remove.
        /// </summary>
        public void Dispose() {
            lock (this) {
                // Null means no subscription is live, so there are no cookies to unadvise and
                // nothing to release.
                if (m_ConnectionPoint != null) {
                    // Each helper is unadvised by its own cookie; the list stays intact during the
                    // loop and is replaced by null afterwards.
                    foreach (IRetractableStateControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // Released once per teardown; the field is set to null right after, so this
                    // wrapper does not release the same reference twice.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Called outside the lock on every Dispose call, connected or not.
            System.GC.SuppressFinalize(this);
        }
    }
}
