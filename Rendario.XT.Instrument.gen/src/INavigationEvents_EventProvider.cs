/*
 * Adapts the CurrentPositionChanged and JoggingStateChanged .NET events to a single COM connection
 * point on the container. Every add advises a fresh INavigationEvents_SinkHelper with just that
 * event's delegate set and keeps it, with its cookie, in one list shared by both events; every
 * remove unadvises the first matching sink. The connection point is looked up by the first add and
 * released when the list empties or on Dispose, and each of these methods locks this instance
 * around the shared fields.
 */
namespace Rendario.XT.Instrument.gen {
    
    
    internal sealed class INavigationEvents_EventProvider : Rendario.XT.Instrument.gen.INavigationEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Read only by Init, to look up the connection point.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Sinks for both events in add order; null exactly when the connection point is null.
        /// </summary>
        System.Collections.ArrayList m_aEventSinkHelpers;
        
        System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called under the add method's lock; a throw from FindConnectionPoint leaves both fields
        /// null.
        /// </summary>
        void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            System.Guid tmp_guid = new System.Guid(new byte[] {
                        94,
                        236,
                        168,
                        194,
                        228,
                        94,
                        216,
                        74,
                        141,
                        109,
                        125,
                        162,
                        115,
                        243,
                        190,
                        88});
            // The IID selects which outgoing interface's connection point the container returns.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_CurrentPositionChanged(Rendario.XT.Instrument.gen.INavigationEvents_CurrentPositionChangedEventHandler value) {
            try {
                System.Threading.Monitor.Enter(this);
                // Reached on the first add of either event and again after the list has emptied.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.INavigationEvents_SinkHelper tmp_EventSink;
                tmp_EventSink = new Rendario.XT.Instrument.gen.INavigationEvents_SinkHelper();
                int tmp_Cookie = 0;
                // The sink implements INavigationEvents, so the source can call both of its
                // methods; it forwards only the one whose delegate is set below.
                this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                tmp_EventSink.m_dwCookie = tmp_Cookie;
                // Until this assignment the sink's delegate is null, so a position callback
                // arriving right after Advise is skipped.
                tmp_EventSink.m_CurrentPositionChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(tmp_EventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Looks for the first sink whose position delegate equals value; jogging sinks have null
        /// there and are passed over, and a handler subscribed twice needs two removes.
        /// </summary>
        public void remove_CurrentPositionChanged(Rendario.XT.Instrument.gen.INavigationEvents_CurrentPositionChangedEventHandler value) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int tmp_arrayLength = this.m_aEventSinkHelpers.Count;
                    int tmp_loopVar = 0;
                    for (
                    ; (tmp_loopVar < tmp_arrayLength); 
                    tmp_loopVar = (tmp_loopVar + 1)) {
                        Rendario.XT.Instrument.gen.INavigationEvents_SinkHelper tmp_EventSink;
                        tmp_EventSink = ((Rendario.XT.Instrument.gen.INavigationEvents_SinkHelper)(this.m_aEventSinkHelpers[tmp_loopVar]));
                        if ((((tmp_EventSink.m_CurrentPositionChangedDelegate != null) 
                                    && (((System.Delegate)(tmp_EventSink.m_CurrentPositionChangedDelegate)).Equals(value) == true)) 
                                    == true)) {
                            // Removing by index here is followed at once by a break, so no shifted
                            // entry is read.
                            this.m_aEventSinkHelpers.RemoveAt(tmp_loopVar);
                            this.m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            // The count includes jogging sinks: with one position sink and one
                            // jogging sink it is 2, so the connection point stays.
                            if ((tmp_arrayLength > 1)) {
                                break;
                            }
                            // Only the last sink of either event gets here; clearing both fields
                            // makes the next add call Init.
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
        
        public void add_JoggingStateChanged(Rendario.XT.Instrument.gen.INavigationEvents_JoggingStateChangedEventHandler value) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.INavigationEvents_SinkHelper tmp_EventSink;
                tmp_EventSink = new Rendario.XT.Instrument.gen.INavigationEvents_SinkHelper();
                int tmp_Cookie = 0;
                this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                tmp_EventSink.m_dwCookie = tmp_Cookie;
                // Only the jogging slot is filled, so this sink forwards JoggingStateChanged calls
                // and skips position changes.
                tmp_EventSink.m_JoggingStateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(tmp_EventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same scheme as remove_CurrentPositionChanged, matching on the jogging delegate instead.
        /// </summary>
        public void remove_JoggingStateChanged(Rendario.XT.Instrument.gen.INavigationEvents_JoggingStateChangedEventHandler value) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int tmp_arrayLength = this.m_aEventSinkHelpers.Count;
                    int tmp_loopVar = 0;
                    for (
                    ; (tmp_loopVar < tmp_arrayLength); 
                    tmp_loopVar = (tmp_loopVar + 1)) {
                        Rendario.XT.Instrument.gen.INavigationEvents_SinkHelper tmp_EventSink;
                        tmp_EventSink = ((Rendario.XT.Instrument.gen.INavigationEvents_SinkHelper)(this.m_aEventSinkHelpers[tmp_loopVar]));
                        if ((((tmp_EventSink.m_JoggingStateChangedDelegate != null) 
                                    && (((System.Delegate)(tmp_EventSink.m_JoggingStateChangedDelegate)).Equals(value) == true)) 
                                    == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(tmp_loopVar);
                            this.m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            // Breaks with the connection point kept while any sink of either event
                            // is left.
                            if ((tmp_arrayLength > 1)) {
                                break;
                            }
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
        /// A null container passes this cast and only fails when Init first runs.
        /// </summary>
        public INavigationEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose() {
            // Takes the monitor the add and remove methods use, so no subscription can change
            // while sinks are unadvised.
            lock (this) {
                if (m_ConnectionPoint != null) {
                    // Unadvises sinks of both events by cookie; with no connection point held the
                    // whole block is skipped.
                    foreach (INavigationEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // A later add still works: the connection point is null, so Init runs again.
            System.GC.SuppressFinalize(this);
        }
    }
}
