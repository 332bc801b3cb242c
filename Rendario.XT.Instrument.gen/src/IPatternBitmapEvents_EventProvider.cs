/*
 * Lets managed code subscribe to the OnError and OnStateChanged events of a COM object through one
 * connection point. Init finds that connection point in the container given to the constructor and
 * starts an empty sink list; it runs whenever an add_ method finds no connection point. Each add_
 * call advises a new IPatternBitmapEvents_SinkHelper holding a single delegate, and the matching
 * remove_ call unadvises the first sink with an equal delegate of that kind. Both events share the
 * list, so the connection point is released only when the last sink of either kind is removed, or
 * on Dispose.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    
    
    internal sealed partial class IPatternBitmapEvents_EventProvider : IPatternBitmapEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set once by the constructor and kept, so Init can run again after a release.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds the sinks of both events together, each with its cookie; null before Init and
        /// after the last removal or Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            System.Guid riid = new System.Guid(new byte[] {
                        172,
                        150,
                        20,
                        56,
                        205,
                        89,
                        167,
                        66,
                        136,
                        234,
                        79,
                        252,
                        78,
                        152,
                        149,
                        161});
            // Finds the connection point for the interface ID in riid; later Advise and Unadvise
            // calls all go through it.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_OnError(IPatternBitmapEvents_OnErrorEventHandler value) {
            // The monitor on this is the same lock Dispose takes, so these calls do not overlap.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IPatternBitmapEvents_SinkHelper sinkHelper = new IPatternBitmapEvents_SinkHelper();
                int cookie = 0;
                // The sink is advised before its delegate is set; a callback in that gap hits the
                // null check in OnError and is dropped.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnErrorDelegate = value;
                // Each handler gets its own sink and cookie, even a delegate already added, which
                // then runs once per sink.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnError(IPatternBitmapEvents_OnErrorEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            IPatternBitmapEvents_SinkHelper sinkHelper = ((IPatternBitmapEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_OnErrorDelegate != null)) {
                                // Sinks holding only an OnStateChanged delegate fail the null
                                // check above and are skipped; only the first equal OnError
                                // delegate is removed.
                                if (sinkHelper.m_OnErrorDelegate.Equals(value)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Example: one OnError and one OnStateChanged handler give
                                    // count 2; removing the OnError one leaves the connection
                                    // point advised for the other. Had count been 1, the list
                                    // would now be empty and everything is released.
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
        /// Same steps as add_OnError, filling the OnStateChanged slot of a fresh sink.
        /// </summary>
        public void add_OnStateChanged(IPatternBitmapEvents_OnStateChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IPatternBitmapEvents_SinkHelper sinkHelper = new IPatternBitmapEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnStateChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnStateChanged(IPatternBitmapEvents_OnStateChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            IPatternBitmapEvents_SinkHelper sinkHelper = ((IPatternBitmapEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_OnStateChangedDelegate != null)) {
                                // Mirrors the OnError removal: the count check covers sinks of
                                // both kinds, not only OnStateChanged ones.
                                if (sinkHelper.m_OnStateChangedDelegate.Equals(value)) {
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
        
        public IPatternBitmapEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        public void Dispose() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    // Unadvises each remaining sink of either kind by its cookie before the
                    // connection point itself is released.
                    foreach (IPatternBitmapEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
