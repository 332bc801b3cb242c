/*
 * Connects .NET handlers for OnCollectionChanged to a COM connection point. Each add creates one
 * ICADPositionsEvents_SinkHelper, advises it and stores it with the cookie that Advise returned,
 * and each remove unadvises the first matching sink. The connection point is fetched lazily by the
 * first add and released when the last sink goes or when Dispose runs. Every method that touches
 * the shared fields holds the monitor on this instance.
 */
namespace Rendario.XT.Instrument.gen {
    
    
    internal sealed class ICADPositionsEvents_EventProvider : Rendario.XT.Instrument.gen.ICADPositionsEvents_Event, System.IDisposable {
        
        System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Advised sinks in the order they were added; null before the first add and again after
        /// release.
        /// </summary>
        System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null whenever no sink is advised, which is what makes the next add call Init.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// If FindConnectionPoint throws, neither field is assigned and the exception reaches the
        /// caller of the add method.
        /// </summary>
        void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            System.Guid tmp_guid = new System.Guid(new byte[] {
                        52,
                        182,
                        22,
                        78,
                        20,
                        218,
                        42,
                        66,
                        177,
                        68,
                        116,
                        197,
                        173,
                        9,
                        170,
                        152});
            // The IID names the outgoing interface whose connection point is wanted; the sinks
            // advised on it implement that interface.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_OnCollectionChanged(Rendario.XT.Instrument.gen.ICADPositionsEvents_OnCollectionChangedEventHandler value) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.ICADPositionsEvents_SinkHelper tmp_EventSink;
                tmp_EventSink = new Rendario.XT.Instrument.gen.ICADPositionsEvents_SinkHelper();
                int tmp_Cookie = 0;
                // The cookie identifies this advise for the later Unadvise; if Advise throws, the
                // sink is not stored.
                this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                tmp_EventSink.m_dwCookie = tmp_Cookie;
                // Set after Advise, so a callback arriving in between finds the delegate null and
                // is skipped by the sink.
                tmp_EventSink.m_OnCollectionChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(tmp_EventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes only the first sink whose handler matches by Delegate.Equals; a handler added
        /// twice has two sinks and needs two removes, and an unknown handler changes nothing.
        /// </summary>
        public void remove_OnCollectionChanged(Rendario.XT.Instrument.gen.ICADPositionsEvents_OnCollectionChangedEventHandler value) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int tmp_arrayLength = this.m_aEventSinkHelpers.Count;
                    int tmp_loopVar = 0;
                    for (
                    ; (tmp_loopVar < tmp_arrayLength); 
                    tmp_loopVar = (tmp_loopVar + 1)) {
                        Rendario.XT.Instrument.gen.ICADPositionsEvents_SinkHelper tmp_EventSink;
                        tmp_EventSink = ((Rendario.XT.Instrument.gen.ICADPositionsEvents_SinkHelper)(this.m_aEventSinkHelpers[tmp_loopVar]));
                        if ((((tmp_EventSink.m_OnCollectionChangedDelegate != null) 
                                    && (((System.Delegate)(tmp_EventSink.m_OnCollectionChangedDelegate)).Equals(value) == true)) 
                                    == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(tmp_loopVar);
                            this.m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            // tmp_arrayLength is the count before removal: with 3 sinks the
                            // connection point stays, while with 1 the list is now empty and the
                            // connection point is released below.
                            if ((tmp_arrayLength > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // Both fields are null again, so a later add starts over with Init.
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
        /// A null container passes this cast and fails only when Init first runs.
        /// </summary>
        public ICADPositionsEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Unadvises every sink and releases the connection point, then suppresses finalization.
        /// </summary>
        public void Dispose() {
            this.ReleaseSinks();
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With no connection point held it does nothing, so a second Dispose changes no state.
        /// </summary>
        private void ReleaseSinks() {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_ConnectionPoint != null)) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        foreach (Rendario.XT.Instrument.gen.ICADPositionsEvents_SinkHelper tmp_EventSink in this.m_aEventSinkHelpers) {
                            this.m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                        }
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
