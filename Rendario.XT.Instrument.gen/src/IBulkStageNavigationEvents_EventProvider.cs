/*
 * Lets managed code subscribe to the LinkingStateChanged and LinkingAllowed events of a COM object
 * through its connection point. The constructor keeps the object as a connection-point container,
 * and any add_ call that finds no connection point runs Init to look it up by interface ID and
 * start an empty sink list. Each add_ call advises a new IBulkStageNavigationEvents_SinkHelper
 * holding one delegate, and each remove_ call unadvises the first sink with an equal delegate.
 * Both events share one connection point and one list, guarded by the monitor on this.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    
    
    internal sealed partial class IBulkStageNavigationEvents_EventProvider : IBulkStageNavigationEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set by the constructor and never cleared, so an add_ after a release or Dispose can run
        /// Init again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One sink per added handler, in order of adding, each keeping its own cookie; null before
        /// Init and again after the last removal or Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called only from the add_ methods inside the monitor, and only while the connection
        /// point is null, because it replaces both the connection point and the sink list.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            System.Guid riid = new System.Guid(new byte[] {
                        65,
                        38,
                        131,
                        123,
                        85,
                        196,
                        1,
                        71,
                        143,
                        116,
                        9,
                        103,
                        175,
                        172,
                        192,
                        227});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_LinkingStateChanged(IBulkStageNavigationEvents_LinkingStateChangedEventHandler value) {
            // Dispose locks the same object, so subscribing, unsubscribing and disposing never
            // overlap.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IBulkStageNavigationEvents_SinkHelper sinkHelper = new IBulkStageNavigationEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the delegate is stored, so a callback arriving in that gap
                // meets the sink's null check and is dropped; if Advise throws, the sink never
                // enters the list.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_LinkingStateChangedDelegate = value;
                // Adding the same delegate twice creates two sinks, so the handler then runs twice
                // per event and needs two removals.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_LinkingStateChanged(IBulkStageNavigationEvents_LinkingStateChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // Null when nothing was added or everything was already removed; the call then
                // does nothing.
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            IBulkStageNavigationEvents_SinkHelper sinkHelper = ((IBulkStageNavigationEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_LinkingStateChangedDelegate != null)) {
                                // Only the first equal delegate is removed and the loop stops at
                                // once, so the count read before the loop never goes stale; a
                                // delegate not found changes nothing.
                                if (sinkHelper.m_LinkingStateChangedDelegate.Equals(value)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Example: one handler of each event gives count 2; removing
                                    // either leaves one sink and keeps the connection point. With
                                    // count 1 the list is now empty, so the connection point is
                                    // released and both fields return to null.
                                    if ((count > 1)) {
                                        break;
                                    }
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_LinkingStateChanged, but fills the LinkingAllowed slot of a fresh sink
        /// in the shared list.
        /// </summary>
        public void add_LinkingAllowed(IBulkStageNavigationEvents_LinkingAllowedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IBulkStageNavigationEvents_SinkHelper sinkHelper = new IBulkStageNavigationEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_LinkingAllowedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Sinks holding only a LinkingStateChanged delegate fail the null check and are skipped;
        /// the count check still counts sinks of both kinds.
        /// </summary>
        public void remove_LinkingAllowed(IBulkStageNavigationEvents_LinkingAllowedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            IBulkStageNavigationEvents_SinkHelper sinkHelper = ((IBulkStageNavigationEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_LinkingAllowedDelegate != null)) {
                                if (sinkHelper.m_LinkingAllowedDelegate.Equals(value)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count > 1)) {
                                        break;
                                    }
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if container lacks IConnectionPointContainer; no
        /// connection is made until the first add_ call.
        /// </summary>
        public IBulkStageNavigationEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        public void Dispose() {
            lock (this) {
                // Null means Init never ran or everything is released already, so a second Dispose
                // only suppresses finalization.
                if (this.m_ConnectionPoint != null) {
                    foreach (IBulkStageNavigationEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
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
