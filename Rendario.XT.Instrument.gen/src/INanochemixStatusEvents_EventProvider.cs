/*
 * Lets .NET code subscribe to a COM object's status events by advising a separate sink helper for
 * each add_ call on one shared connection point. The constructor only keeps the object as an
 * IConnectionPointContainer. Init creates the connection point and the helper list lazily on the
 * first add, and they are torn down when a remove takes out the last helper or when Dispose runs.
 * Every add, remove and Dispose holds this instance's monitor, so they never interleave. Each
 * helper carries one delegate and its cookie, so a remove finds the helper by its delegate and
 * unadvises its cookie.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    internal sealed partial class INanochemixStatusEvents_EventProvider : INanochemixStatusEvents_Event, IDisposable {
        
        /// <summary>
        /// Cast once in the constructor and queried only inside Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one helper per add, for all four events together. It is null before the first add,
        /// and again after the last helper is removed or Dispose runs.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null acts as the not-connected flag: an add calls Init when it sees null, and Dispose
        /// does nothing when it sees null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs with the monitor held, and only while m_ConnectionPoint is null. It replaces the
        /// helper list, so running it while connected would lose track of helpers that are still
        /// advised.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // These 16 bytes form the interface ID passed to FindConnectionPoint; the container
            // returns the connection point registered under that ID.
            System.Guid riid = new System.Guid(new byte[16] { 20, 67, 99, 225, 53, 167, 211, 66, 175, 100, 125, 178, 81, 249, 82, 33 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Creates a new helper on every call, even for a handler that is already subscribed, so
        /// adding the same handler twice leaves two advised helpers that each hold it.
        /// </summary>
        public void add_OnStateChanged(Rendario.XT.Instrument.gen.INanochemixStatusEvents_OnStateChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.INanochemixStatusEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.INanochemixStatusEvents_SinkHelper();
                int cookie = 0;
                // Advise returns the cookie that Unadvise later needs. If Advise throws, the
                // helper never reaches the list, and the finally block still releases the monitor.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The delegate is stored after Advise returns, so a callback that arrives in
                // between finds a null field and is skipped by the helper.
                sinkHelper.m_OnStateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one subscription: the first helper whose state delegate equals value. A
        /// null value, or a handler that was never added, matches nothing and leaves everything as
        /// it was.
        /// </summary>
        public void remove_OnStateChanged(Rendario.XT.Instrument.gen.INanochemixStatusEvents_OnStateChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Count is read before any removal, so the later test against 1 asks whether
                    // the list has just become empty.
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    if ((0 < helperCount)) {
                        do {
                            Rendario.XT.Instrument.gen.INanochemixStatusEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.INanochemixStatusEvents_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                            // Helpers made by the other add methods leave this field null, so only
                            // subscriptions made through add_OnStateChanged can match; delegate
                            // Equals compares the target and the method.
                            if (((sinkHelper.m_OnStateChangedDelegate != null) 
                                        && sinkHelper.m_OnStateChangedDelegate.Equals(value))) {
                                // The loop breaks right after this line, so the index shift caused
                                // by RemoveAt is never observed.
                                this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: with helpers [A, B], removing A reads helperCount 2 and
                                // the connection stays. Removing B next reads 1, so the connection
                                // point is released, both fields go null, and the next add runs
                                // Init again.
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
        /// Same steps as add_OnStateChanged, except the handler goes into the position field; the
        /// new helper ignores the other three events.
        /// </summary>
        public void add_OnPositionChanged(Rendario.XT.Instrument.gen.INanochemixStatusEvents_OnPositionChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.INanochemixStatusEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.INanochemixStatusEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnPositionChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches only on the position field. If the helper removed was the last one of any event
        /// kind, the shared connection is released for all four events.
        /// </summary>
        public void remove_OnPositionChanged(Rendario.XT.Instrument.gen.INanochemixStatusEvents_OnPositionChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    if ((0 < helperCount)) {
                        do {
                            Rendario.XT.Instrument.gen.INanochemixStatusEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.INanochemixStatusEvents_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                            if (((sinkHelper.m_OnPositionChangedDelegate != null) 
                                        && sinkHelper.m_OnPositionChangedDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(helperIndex);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // helperCount includes helpers of every event, so the connection
                                // stays while any other subscription remains.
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
        /// Subscribes a PID regulation handler through its own helper, connecting first if no
        /// connection point exists.
        /// </summary>
        public void add_OnPIDRegulationStateChanged(Rendario.XT.Instrument.gen.INanochemixStatusEvents_OnPIDRegulationStateChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.INanochemixStatusEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.INanochemixStatusEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnPIDRegulationStateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes one PID regulation handler; when the list is null, as before any add or
        /// after Dispose, it does nothing.
        /// </summary>
        public void remove_OnPIDRegulationStateChanged(Rendario.XT.Instrument.gen.INanochemixStatusEvents_OnPIDRegulationStateChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    if ((0 < helperCount)) {
                        do {
                            Rendario.XT.Instrument.gen.INanochemixStatusEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.INanochemixStatusEvents_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                            if (((sinkHelper.m_OnPIDRegulationStateChangedDelegate != null) 
                                        && sinkHelper.m_OnPIDRegulationStateChangedDelegate.Equals(value))) {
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
        /// Each call adds one advised connection and one list entry, which last until a matching
        /// remove or Dispose.
        /// </summary>
        public void add_OnPumpPressureChanged(Rendario.XT.Instrument.gen.INanochemixStatusEvents_OnPumpPressureChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.INanochemixStatusEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.INanochemixStatusEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnPumpPressureChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Linear search over all helpers; the first one holding an equal pump pressure delegate is
        /// removed and unadvised.
        /// </summary>
        public void remove_OnPumpPressureChanged(Rendario.XT.Instrument.gen.INanochemixStatusEvents_OnPumpPressureChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    if ((0 < helperCount)) {
                        do {
                            Rendario.XT.Instrument.gen.INanochemixStatusEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.INanochemixStatusEvents_SinkHelper)(this.m_aEventSinkHelpers[helperIndex]));
                            if (((sinkHelper.m_OnPumpPressureChangedDelegate != null) 
                                        && sinkHelper.m_OnPumpPressureChangedDelegate.Equals(value))) {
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
        /// An object that does not implement IConnectionPointContainer fails this cast here, at
        /// construction, rather than at the first add.
        /// </summary>
        public INanochemixStatusEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Unadvises every remaining helper by its cookie and releases the connection point, under
        /// the same monitor as add and remove. A second call finds nothing connected and does
        /// nothing.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    // Walks the list without removing from it; the whole list is dropped
                    // afterwards instead.
                    foreach (INanochemixStatusEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // Releases only the connection point; m_ConnectionPointContainer is not
                    // released here.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs after the lock is left, whether or not anything was connected.
            System.GC.SuppressFinalize(this);
        }
    }
}
