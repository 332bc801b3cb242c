/*
 * Adapts the OnValueChanged .NET event to a COM connection point: each add advises a new
 * IParameterRectangularScanTypeEvents_SinkHelper carrying the handler and stores it with its
 * cookie, and each remove unadvises the first sink whose handler matches. The connection point is
 * fetched on the first add and released when the last sink is removed or on Dispose, all under a
 * lock on this instance.
 */
namespace Rendario.XT.Instrument.gen {
    
    
    internal sealed class IParameterRectangularScanTypeEvents_EventProvider : Rendario.XT.Instrument.gen.IParameterRectangularScanTypeEvents_Event, System.IDisposable {
        
        System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One sink per add; null exactly while the connection point is null.
        /// </summary>
        System.Collections.ArrayList m_aEventSinkHelpers;
        
        System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called under the add method's lock; if FindConnectionPoint throws, no field changes.
        /// </summary>
        void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            System.Guid tmp_guid = new System.Guid(new byte[] {
                        67,
                        102,
                        123,
                        98,
                        214,
                        233,
                        110,
                        67,
                        147,
                        202,
                        140,
                        145,
                        31,
                        146,
                        242,
                        85});
            // The IID picks the outgoing interface whose connection point is returned.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_OnValueChanged(Rendario.XT.Instrument.gen.IParameterRectangularScanTypeEvents_OnValueChangedEventHandler value) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IParameterRectangularScanTypeEvents_SinkHelper tmp_EventSink;
                tmp_EventSink = new Rendario.XT.Instrument.gen.IParameterRectangularScanTypeEvents_SinkHelper();
                int tmp_Cookie = 0;
                // Advise yields the cookie used to unadvise this sink; a throw here stores nothing
                // and the lock is still released.
                this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                tmp_EventSink.m_dwCookie = tmp_Cookie;
                // A value change reported between Advise and this assignment finds the delegate
                // null and is dropped by the sink.
                tmp_EventSink.m_OnValueChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(tmp_EventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only the first sink whose delegate equals value is removed, so a handler added twice
        /// needs two removes; an unknown handler changes nothing.
        /// </summary>
        public void remove_OnValueChanged(Rendario.XT.Instrument.gen.IParameterRectangularScanTypeEvents_OnValueChangedEventHandler value) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int tmp_arrayLength = this.m_aEventSinkHelpers.Count;
                    int tmp_loopVar = 0;
                    for (
                    ; (tmp_loopVar < tmp_arrayLength); 
                    tmp_loopVar = (tmp_loopVar + 1)) {
                        Rendario.XT.Instrument.gen.IParameterRectangularScanTypeEvents_SinkHelper tmp_EventSink;
                        tmp_EventSink = ((Rendario.XT.Instrument.gen.IParameterRectangularScanTypeEvents_SinkHelper)(this.m_aEventSinkHelpers[tmp_loopVar]));
                        if ((((tmp_EventSink.m_OnValueChangedDelegate != null) 
                                    && (((System.Delegate)(tmp_EventSink.m_OnValueChangedDelegate)).Equals(value) == true)) 
                                    == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(tmp_loopVar);
                            this.m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            // Count before removal: with 2 sinks it is 2 and the connection point
                            // stays for the other; with 1 the list is now empty.
                            if ((tmp_arrayLength > 1)) {
                                break;
                            }
                            // Releasing and clearing both fields lets the next add start again
                            // with Init.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        /// A null container passes this cast and fails only on the first add.
        /// </summary>
        public IParameterRectangularScanTypeEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose() {
            // Same monitor as add and remove, so subscriptions cannot change mid-disposal.
            lock (this) {
                if (m_ConnectionPoint != null) {
                    foreach (IParameterRectangularScanTypeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // After Dispose an add finds the connection point null and subscribes again through
            // Init.
            System.GC.SuppressFinalize(this);
        }
    }
}
