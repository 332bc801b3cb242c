/*
 * Adapts three .NET events, OnStateChanged, OnPositionLimitsPhysicalChanged and
 * OnPositionLimitsLogicalChanged, to one COM connection point. Each add creates its own
 * IFluorescenceMicroscopeNavigationEvents_SinkHelper, advises it and stores it in a list shared by
 * all three events, with only that event's delegate set. The connection point is fetched by the
 * first add of any event and released when the list empties or Dispose runs. All methods that
 * touch the shared fields lock this instance.
 */
namespace Rendario.XT.Instrument.gen {
    
    
    internal sealed class IFluorescenceMicroscopeNavigationEvents_EventProvider : Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Source object given to the constructor; read only by Init.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One entry per add, of any of the three events; null before the first add and after
        /// release.
        /// </summary>
        System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Shared by all three events; null means no sink is advised, and the next add of any event
        /// then calls Init.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs under the caller's lock; if FindConnectionPoint throws, both fields keep their null
        /// values and nothing is advised.
        /// </summary>
        void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            System.Guid tmp_guid = new System.Guid(new byte[] {
                        19,
                        91,
                        122,
                        113,
                        212,
                        68,
                        59,
                        74,
                        148,
                        189,
                        123,
                        21,
                        240,
                        42,
                        245,
                        207});
            // The IID selects which outgoing interface's connection point the container returns.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_OnStateChanged(Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_OnStateChangedEventHandler value) {
            try {
                System.Threading.Monitor.Enter(this);
                // A first subscriber to any of the three events, or the first after the list
                // emptied, triggers the lookup.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_SinkHelper tmp_EventSink;
                tmp_EventSink = new Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_SinkHelper();
                int tmp_Cookie = 0;
                // Advise returns the cookie Unadvise needs; if it throws, no sink is stored and
                // the finally block still releases the lock.
                this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                tmp_EventSink.m_dwCookie = tmp_Cookie;
                // Only the OnStateChanged slot is filled; remove_OnStateChanged matches sinks
                // through this field alone.
                tmp_EventSink.m_OnStateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(tmp_EventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Scans the shared list for the first sink whose state-changed delegate equals value;
        /// sinks added for the other two events hold null there and are passed over.
        /// </summary>
        public void remove_OnStateChanged(Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_OnStateChangedEventHandler value) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int tmp_arrayLength = this.m_aEventSinkHelpers.Count;
                    int tmp_loopVar = 0;
                    for (
                    ; (tmp_loopVar < tmp_arrayLength); 
                    tmp_loopVar = (tmp_loopVar + 1)) {
                        Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_SinkHelper tmp_EventSink;
                        tmp_EventSink = ((Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_SinkHelper)(this.m_aEventSinkHelpers[tmp_loopVar]));
                        if ((((tmp_EventSink.m_OnStateChangedDelegate != null) 
                                    && (((System.Delegate)(tmp_EventSink.m_OnStateChangedDelegate)).Equals(value) == true)) 
                                    == true)) {
                            // The index stays valid because the loop breaks right after removing.
                            this.m_aEventSinkHelpers.RemoveAt(tmp_loopVar);
                            this.m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            // The count was taken before removal and spans all three events: with
                            // one state sink and one limits sink it is 2, so the connection point
                            // stays for the limits handler.
                            if ((tmp_arrayLength > 1)) {
                                break;
                            }
                            // That sink was the last of any kind, so the connection point is
                            // released and both fields cleared, leaving the next add to call Init.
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
        
        public void add_OnPositionLimitsPhysicalChanged(Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_OnPositionLimitsPhysicalChangedEventHandler value) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_SinkHelper tmp_EventSink;
                tmp_EventSink = new Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_SinkHelper();
                int tmp_Cookie = 0;
                this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                tmp_EventSink.m_dwCookie = tmp_Cookie;
                // Only this event's slot is set; the matching remove method tests this field and
                // nothing else.
                tmp_EventSink.m_OnPositionLimitsPhysicalChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(tmp_EventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same removal as for OnStateChanged, matching on the physical-limits delegate; a handler
        /// added twice needs two removes.
        /// </summary>
        public void remove_OnPositionLimitsPhysicalChanged(Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_OnPositionLimitsPhysicalChangedEventHandler value) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int tmp_arrayLength = this.m_aEventSinkHelpers.Count;
                    int tmp_loopVar = 0;
                    for (
                    ; (tmp_loopVar < tmp_arrayLength); 
                    tmp_loopVar = (tmp_loopVar + 1)) {
                        Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_SinkHelper tmp_EventSink;
                        tmp_EventSink = ((Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_SinkHelper)(this.m_aEventSinkHelpers[tmp_loopVar]));
                        if ((((tmp_EventSink.m_OnPositionLimitsPhysicalChangedDelegate != null) 
                                    && (((System.Delegate)(tmp_EventSink.m_OnPositionLimitsPhysicalChangedDelegate)).Equals(value) == true)) 
                                    == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(tmp_loopVar);
                            this.m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            // Counts sinks of every event, so the connection point is released
                            // only when this was the very last sink.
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
        
        public void add_OnPositionLimitsLogicalChanged(Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_OnPositionLimitsLogicalChangedEventHandler value) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_SinkHelper tmp_EventSink;
                tmp_EventSink = new Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_SinkHelper();
                int tmp_Cookie = 0;
                this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                tmp_EventSink.m_dwCookie = tmp_Cookie;
                // Each subscription is its own sink, so the same handler added for two events
                // makes two advises.
                tmp_EventSink.m_OnPositionLimitsLogicalChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(tmp_EventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first sink whose logical-limits delegate equals value by Delegate.Equals; an
        /// unmatched handler leaves the list and the connection point as they are.
        /// </summary>
        public void remove_OnPositionLimitsLogicalChanged(Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_OnPositionLimitsLogicalChangedEventHandler value) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int tmp_arrayLength = this.m_aEventSinkHelpers.Count;
                    int tmp_loopVar = 0;
                    for (
                    ; (tmp_loopVar < tmp_arrayLength); 
                    tmp_loopVar = (tmp_loopVar + 1)) {
                        Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_SinkHelper tmp_EventSink;
                        tmp_EventSink = ((Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_SinkHelper)(this.m_aEventSinkHelpers[tmp_loopVar]));
                        if ((((tmp_EventSink.m_OnPositionLimitsLogicalChangedDelegate != null) 
                                    && (((System.Delegate)(tmp_EventSink.m_OnPositionLimitsLogicalChangedDelegate)).Equals(value) == true)) 
                                    == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(tmp_loopVar);
                            this.m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            if ((tmp_arrayLength > 1)) {
                                break;
                            }
                            // Reached only when the list held this one sink, which is now gone.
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
        /// A null container passes this cast and fails only when Init first runs; an object without
        /// IConnectionPointContainer fails the cast here.
        /// </summary>
        public IFluorescenceMicroscopeNavigationEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose() {
            // Same monitor as the add and remove methods, so disposal cannot interleave with a
            // subscription change.
            lock (this) {
                if (m_ConnectionPoint != null) {
                    // Sinks of all three events are unadvised by their cookies; the list is never
                    // null while the connection point is set.
                    foreach (IFluorescenceMicroscopeNavigationEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // After Dispose a new add still works: it finds the connection point null and calls
            // Init again.
            System.GC.SuppressFinalize(this);
        }
    }
}
