/*
 * Bridges one COM connection point's OnPositionChanged callbacks to .NET delegates. Each added
 * handler gets its own sink helper, which is advised on the connection point, and the cookie that
 * Advise returns is kept on that helper so removal can unadvise exactly that connection. The
 * connection point is looked up lazily on the first add. It is released and forgotten when the
 * last helper is removed or on Dispose, so a later add looks it up again. Add, remove and Dispose
 * all lock on the provider instance, so the helper list and the connection point only change under
 * that lock.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Collections;
    using System.Threading;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.InteropServices;
    
    
    internal sealed class IDBBeamPositioningEvents_EventProvider : IDBBeamPositioningEvents_Event, IDisposable {
        /// <summary>
        /// Kept for the provider's lifetime because Init can run again after a teardown.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        private void Init() {
            // These 16 bytes form the Guid that selects which connection point the container
            // returns.
            System.Byte[] bytes = new byte[] {237, 2, 11, 125, 44, 83, 105, 77, 187, 222, 73, 76, 37, 51, 205, 43};
            IConnectionPoint pCP;
            System.Guid guid = new System.Guid(bytes);
            // This ComTypes call returns void, so a failed lookup throws here and both fields stay
            // as they were.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }
        public void add_OnPositionChanged(IDBBeamPositioningEvents_OnPositionChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDBBeamPositioningEvents_SinkHelper sinkHelper = new IDBBeamPositioningEvents_SinkHelper();
                int cookie = 0;
                // The helper joins the list only after Advise succeeds, so a throwing Advise
                // leaves no entry behind.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnPositionChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void remove_OnPositionChanged(IDBBeamPositioningEvents_OnPositionChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount)) {
                        do  {
                            IDBBeamPositioningEvents_SinkHelper helper = ((IDBBeamPositioningEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Example: with the list [A, B, A], removing A matches index 0,
                            // removes it and breaks, leaving [B, A] still advised.
                            if (((helper.m_OnPositionChangedDelegate != null) 
                                        && (helper.m_OnPositionChangedDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // helperCount was read before RemoveAt; if it was 1 the list is
                                // now empty, so everything is torn down and the loop ends because
                                // index 1 is not below 1.
                                if ((helperCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                else {
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        public IDBBeamPositioningEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        /// <summary>
        /// Every sink is unadvised and the connection point is released, then finalization is
        /// suppressed.
        /// </summary>
        public void Dispose() {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint != null)) {
                    // Unadvise leaves the list unchanged, so each stored cookie is visited once.
                    for (int index = 0; (index < this.m_aEventSinkHelpers.Count); index = (index + 1)) {
                        IDBBeamPositioningEvents_SinkHelper helper = ((IDBBeamPositioningEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
            System.GC.SuppressFinalize(this);
        }
    }
}
