/*
 * Lets managed code subscribe to the OnValueChanged event of a COM object through its connection
 * point. Init searches the container given to the constructor for the connection point of the
 * event interface, both when the first handler is added and again after a release. Each
 * add_OnValueChanged advises a new IParameterMillModeEvents_SinkHelper that passes the
 * enParameterMillMode value to one delegate; remove_OnValueChanged unadvises the first sink
 * holding an equal delegate. Add, remove and Dispose all hold the monitor on this.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    
    
    internal sealed partial class IParameterMillModeEvents_EventProvider : IParameterMillModeEvents_Event, System.IDisposable {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One sink per added handler; null before Init and again after the last removal or
        /// Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// A null value signals add_OnValueChanged to call Init first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            System.Guid riid = new System.Guid(new byte[] {
                        165,
                        0,
                        116,
                        142,
                        112,
                        228,
                        227,
                        68,
                        142,
                        18,
                        200,
                        238,
                        191,
                        219,
                        84,
                        189});
            // The connection point returned here is stored and used by every later Advise and
            // Unadvise.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_OnValueChanged(IParameterMillModeEvents_OnValueChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IParameterMillModeEvents_SinkHelper sinkHelper = new IParameterMillModeEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the delegate is set, so an event arriving in between is
                // dropped by the sink's null check; if Advise throws, the list stays unchanged.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnValueChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnValueChanged(IParameterMillModeEvents_OnValueChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            IParameterMillModeEvents_SinkHelper sinkHelper = ((IParameterMillModeEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_OnValueChangedDelegate != null)) {
                                // Only the first equal delegate is removed and the loop then
                                // stops, so the count read before it never goes stale.
                                if (sinkHelper.m_OnValueChangedDelegate.Equals(value)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Example: three handlers give count 3, so after this removal
                                    // two stay advised and the connection is kept. At count 1 the
                                    // list is now empty, so the connection point is released and
                                    // the next add_OnValueChanged calls Init again.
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
        
        public IParameterMillModeEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose() {
            lock (this) {
                // Null here means nothing is advised, so a repeated Dispose does no COM work.
                if (m_ConnectionPoint != null) {
                    foreach (IParameterMillModeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
}
