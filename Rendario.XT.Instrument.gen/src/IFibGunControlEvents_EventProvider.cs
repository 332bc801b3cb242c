/*
 * Connects .NET delegates for three events of a COM event interface (OnStateChanged,
 * OnMaintainWindowStatusChanged, OnErrorChanged) to a connection point on the container. The first
 * add_ call runs Init, which finds the connection point and creates the helper list. Each add_
 * call then advises a new IFibGunControlEvents_SinkHelper that holds one delegate and its cookie.
 * A remove_ call unadvises the first helper with an equal delegate and releases the connection
 * point once no helper is left. The add_, remove_ and Dispose methods all lock this instance.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System;
    using System.Collections;
    
    
    /// <summary>
    /// Provider class for event IFibGunControlEvents
    /// </summary>
    internal sealed partial class IFibGunControlEvents_EventProvider : IFibGunControlEvents_Event, IDisposable {
        
        /// <summary>
        /// Kept after construction so the connection point can be looked up again once it has been
        /// released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Advised helpers for all three events, in the order they were added. It is null whenever
        /// nothing is advised.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not connected. The add_ methods then run Init before they call Advise.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs only under the instance lock, when m_ConnectionPoint is null. It sets both the
        /// connection point and a new empty list.
        /// </summary>
        private void Init() {
            IConnectionPoint pCP;
            // Interface id built from 16 bytes by the Guid byte-array constructor. The bytes are
            // used as they stand.
            Guid tmp_g = new Guid(new System.Byte[] {
                    204,
                    88,
                    240,
                    178,
                    126,
                    32,
                    87,
                    64,
                    186,
                    199,
                    200,
                    58,
                    13,
                    165,
                    128,
                    79});
            // An exception here leaves m_ConnectionPoint null, so the next add_ call tries the
            // lookup again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_g, out pCP);
            this.m_ConnectionPoint = pCP;
            // Created after the connection point is stored, so a successful Init leaves both
            // fields set.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Adds a new delegate to the internal EventProvider list 
        /// </summary>
        public void add_OnStateChanged(IFibGunControlEvents_OnStateChangedEventHandler cb) {
            // Same lock as remove_ and Dispose, so the list is never changed by two calls at once.
            Monitor.Enter(this);
            try {
                // Needed on the first add_ call and again after the last handler was removed or
                // after Dispose.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                // One helper per call. Adding the same delegate twice makes two advised helpers,
                // and the delegate then runs twice per event.
                IFibGunControlEvents_SinkHelper iFibGunControlEvents_SinkHelper = new IFibGunControlEvents_SinkHelper();
                int pdwCookie = 0;
                // The cookie returned by Advise is what Unadvise needs later. If Advise throws,
                // nothing is added to the list.
                this.m_ConnectionPoint.Advise(iFibGunControlEvents_SinkHelper, out pdwCookie);
                iFibGunControlEvents_SinkHelper.m_dwCookie = pdwCookie;
                // Only the OnStateChanged field is set, so this helper ignores the other two
                // events.
                iFibGunControlEvents_SinkHelper.m_OnStateChangedDelegate = cb;
                // Added after a successful Advise, so every list entry has a valid cookie.
                this.m_aEventSinkHelpers.Add(iFibGunControlEvents_SinkHelper);
            }
            finally {
                // The lock is released even when Init or Advise throws.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes a new delegate to the internal EventProvider list 
        /// </summary>
        public void remove_OnStateChanged(IFibGunControlEvents_OnStateChangedEventHandler cb) {
            Monitor.Enter(this);
            try {
                // No list means nothing is advised, so the call does nothing.
                if ((m_aEventSinkHelpers != null)) {
                    int i;
                    // The count is taken once before the loop. A value of 1 means this is the only
                    // helper of any event type.
                    int cEventSinks = this.m_aEventSinkHelpers.Count;
                    for (i = 0; (i < cEventSinks); i = (i + 1)) {
                        IFibGunControlEvents_SinkHelper iFibGunControlEvents_SinkHelper = ((IFibGunControlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Matches only helpers for OnStateChanged; delegate Equals compares target
                        // and method.
                        if (((iFibGunControlEvents_SinkHelper.m_OnStateChangedDelegate != null) 
                                    && iFibGunControlEvents_SinkHelper.m_OnStateChangedDelegate.Equals(cb))) {
                            // Only the first matching helper is removed. If the same delegate was
                            // added twice, one registration remains.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(iFibGunControlEvents_SinkHelper.m_dwCookie);
                            // Example: with an OnStateChanged helper and an OnErrorChanged helper,
                            // the count is 2. Removing the first therefore keeps the connection
                            // point for the second.
                            if ((cEventSinks > 1)) {
                                break;
                            }
                            // The last helper is gone. The connection point is released and both
                            // fields are cleared, so the next add_ call runs Init again.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a new delegate to the internal EventProvider list 
        /// </summary>
        public void add_OnMaintainWindowStatusChanged(IFibGunControlEvents_OnMaintainWindowStatusChangedEventHandler cb) {
            Monitor.Enter(this);
            try {
                // Lazy connect, shared with the other two events' add_ methods.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IFibGunControlEvents_SinkHelper iFibGunControlEvents_SinkHelper = new IFibGunControlEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(iFibGunControlEvents_SinkHelper, out pdwCookie);
                iFibGunControlEvents_SinkHelper.m_dwCookie = pdwCookie;
                // The OnMaintainWindowStatusChanged delegate takes no arguments.
                iFibGunControlEvents_SinkHelper.m_OnMaintainWindowStatusChangedDelegate = cb;
                this.m_aEventSinkHelpers.Add(iFibGunControlEvents_SinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes a new delegate to the internal EventProvider list 
        /// </summary>
        public void remove_OnMaintainWindowStatusChanged(IFibGunControlEvents_OnMaintainWindowStatusChangedEventHandler cb) {
            Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int i;
                    int cEventSinks = this.m_aEventSinkHelpers.Count;
                    for (i = 0; (i < cEventSinks); i = (i + 1)) {
                        IFibGunControlEvents_SinkHelper iFibGunControlEvents_SinkHelper = ((IFibGunControlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Helpers from other add_ methods have this field null and never match.
                        if (((iFibGunControlEvents_SinkHelper.m_OnMaintainWindowStatusChangedDelegate != null) 
                                    && iFibGunControlEvents_SinkHelper.m_OnMaintainWindowStatusChangedDelegate.Equals(cb))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(iFibGunControlEvents_SinkHelper.m_dwCookie);
                            // A helper for another event is still advised, so the connection point
                            // stays in use.
                            if ((cEventSinks > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a new delegate to the internal EventProvider list 
        /// </summary>
        public void add_OnErrorChanged(IFibGunControlEvents_OnErrorChangedEventHandler cb) {
            Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IFibGunControlEvents_SinkHelper iFibGunControlEvents_SinkHelper = new IFibGunControlEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(iFibGunControlEvents_SinkHelper, out pdwCookie);
                iFibGunControlEvents_SinkHelper.m_dwCookie = pdwCookie;
                // This delegate receives the int Error that the source passes to OnErrorChanged.
                iFibGunControlEvents_SinkHelper.m_OnErrorChangedDelegate = cb;
                this.m_aEventSinkHelpers.Add(iFibGunControlEvents_SinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes a new delegate to the internal EventProvider list 
        /// </summary>
        public void remove_OnErrorChanged(IFibGunControlEvents_OnErrorChangedEventHandler cb) {
            Monitor.Enter(this);
            try {
                // After the last remove_ or Dispose, the list is null and this check skips the
                // search.
                if ((m_aEventSinkHelpers != null)) {
                    int i;
                    int cEventSinks = this.m_aEventSinkHelpers.Count;
                    for (i = 0; (i < cEventSinks); i = (i + 1)) {
                        IFibGunControlEvents_SinkHelper iFibGunControlEvents_SinkHelper = ((IFibGunControlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((iFibGunControlEvents_SinkHelper.m_OnErrorChangedDelegate != null) 
                                    && iFibGunControlEvents_SinkHelper.m_OnErrorChangedDelegate.Equals(cb))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(iFibGunControlEvents_SinkHelper.m_dwCookie);
                            if ((cEventSinks > 1)) {
                                break;
                            }
                            // Reached only when the removed helper was the single one in the list.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public IFibGunControlEvents_EventProvider(object container) {
            // Stores the container only; the cast throws InvalidCastException for an object that
            // does not support IConnectionPointContainer.
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose() {
            // Same monitor as the Monitor.Enter(this) calls in add_ and remove_.
            lock (this) {
                if (m_ConnectionPoint != null) {
                    // Unadvises the helpers for all three events with their saved cookies, before
                    // the connection point is released.
                    foreach (IFibGunControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // Once both fields are cleared, a repeated Dispose does nothing, and a later
                    // add_ call reconnects through Init.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs whether or not anything was connected.
            GC.SuppressFinalize(this);
        }
    }
}
