/*
 * Adapts the OnStateChanged and OnColorChanged .NET events to one COM connection point. Each add
 * advises a new IVacuumOnOffDeviceEvents_SinkHelper with only that event's delegate set and stores
 * it, with its cookie, in a list both events share; each remove unadvises the first sink holding a
 * matching delegate. The connection point is fetched on the first add of either event and released
 * when the list empties or on Dispose, and every method touching the shared fields locks this
 * instance.
 */
namespace Rendario.XT.Instrument.gen {
    
    
    internal sealed class IVacuumOnOffDeviceEvents_EventProvider : Rendario.XT.Instrument.gen.IVacuumOnOffDeviceEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Used only by Init to look up the connection point.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Sinks of both events; null whenever the connection point is null.
        /// </summary>
        System.Collections.ArrayList m_aEventSinkHelpers;
        
        System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs under the add method's lock; if FindConnectionPoint throws, both fields stay null.
        /// </summary>
        void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            System.Guid tmp_guid = new System.Guid(new byte[] {
                        128,
                        56,
                        145,
                        217,
                        196,
                        58,
                        159,
                        67,
                        157,
                        167,
                        101,
                        84,
                        222,
                        10,
                        166,
                        139});
            // The IID picks which outgoing interface's connection point the container returns.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_OnStateChanged(Rendario.XT.Instrument.gen.IVacuumOnOffDeviceEvents_OnStateChangedEventHandler value) {
            try {
                System.Threading.Monitor.Enter(this);
                // True on the first add of either event and after the last sink was removed.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IVacuumOnOffDeviceEvents_SinkHelper tmp_EventSink;
                tmp_EventSink = new Rendario.XT.Instrument.gen.IVacuumOnOffDeviceEvents_SinkHelper();
                int tmp_Cookie = 0;
                // The cookie is what Unadvise takes later; if Advise throws, no sink is stored.
                this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                tmp_EventSink.m_dwCookie = tmp_Cookie;
                // Only the state slot is set, so this sink forwards OnStateChanged and skips color
                // changes.
                tmp_EventSink.m_OnStateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(tmp_EventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first sink whose state delegate equals value; color sinks hold null in that
        /// slot and are passed over.
        /// </summary>
        public void remove_OnStateChanged(Rendario.XT.Instrument.gen.IVacuumOnOffDeviceEvents_OnStateChangedEventHandler value) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int tmp_arrayLength = this.m_aEventSinkHelpers.Count;
                    int tmp_loopVar = 0;
                    for (
                    ; (tmp_loopVar < tmp_arrayLength); 
                    tmp_loopVar = (tmp_loopVar + 1)) {
                        Rendario.XT.Instrument.gen.IVacuumOnOffDeviceEvents_SinkHelper tmp_EventSink;
                        tmp_EventSink = ((Rendario.XT.Instrument.gen.IVacuumOnOffDeviceEvents_SinkHelper)(this.m_aEventSinkHelpers[tmp_loopVar]));
                        if ((((tmp_EventSink.m_OnStateChangedDelegate != null) 
                                    && (((System.Delegate)(tmp_EventSink.m_OnStateChangedDelegate)).Equals(value) == true)) 
                                    == true)) {
                            // Removing at the current index is followed by a break, so the loop
                            // never reads a shifted entry.
                            this.m_aEventSinkHelpers.RemoveAt(tmp_loopVar);
                            this.m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            // The count covers both events: with one state sink and two color
                            // sinks it is 3, so the connection point stays.
                            if ((tmp_arrayLength > 1)) {
                                break;
                            }
                            // Only the very last sink of either event leads here; both fields are
                            // cleared so the next add calls Init.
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
        
        public void add_OnColorChanged(Rendario.XT.Instrument.gen.IVacuumOnOffDeviceEvents_OnColorChangedEventHandler value) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IVacuumOnOffDeviceEvents_SinkHelper tmp_EventSink;
                tmp_EventSink = new Rendario.XT.Instrument.gen.IVacuumOnOffDeviceEvents_SinkHelper();
                int tmp_Cookie = 0;
                this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                tmp_EventSink.m_dwCookie = tmp_Cookie;
                // A handler subscribed to both events gets two sinks and two advises.
                tmp_EventSink.m_OnColorChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(tmp_EventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Mirror of remove_OnStateChanged on the color slot; a handler added twice needs two
        /// removes.
        /// </summary>
        public void remove_OnColorChanged(Rendario.XT.Instrument.gen.IVacuumOnOffDeviceEvents_OnColorChangedEventHandler value) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int tmp_arrayLength = this.m_aEventSinkHelpers.Count;
                    int tmp_loopVar = 0;
                    for (
                    ; (tmp_loopVar < tmp_arrayLength); 
                    tmp_loopVar = (tmp_loopVar + 1)) {
                        Rendario.XT.Instrument.gen.IVacuumOnOffDeviceEvents_SinkHelper tmp_EventSink;
                        tmp_EventSink = ((Rendario.XT.Instrument.gen.IVacuumOnOffDeviceEvents_SinkHelper)(this.m_aEventSinkHelpers[tmp_loopVar]));
                        if ((((tmp_EventSink.m_OnColorChangedDelegate != null) 
                                    && (((System.Delegate)(tmp_EventSink.m_OnColorChangedDelegate)).Equals(value) == true)) 
                                    == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(tmp_loopVar);
                            this.m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            if ((tmp_arrayLength > 1)) {
                                break;
                            }
                            // Reached when this color sink was the only one left.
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
        /// A null container passes this cast and fails only when Init first runs.
        /// </summary>
        public IVacuumOnOffDeviceEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose() {
            // Same monitor as add and remove, so disposal and subscription changes do not overlap.
            lock (this) {
                if (m_ConnectionPoint != null) {
                    // Sinks of both events are unadvised; the list is non-null whenever the
                    // connection point is.
                    foreach (IVacuumOnOffDeviceEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Once disposed, an add still subscribes again because the connection point is null
            // and Init reruns.
            System.GC.SuppressFinalize(this);
        }
    }
}
