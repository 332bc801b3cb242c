/*
 * Connects .NET delegates for the single OnValueChanged event to a connection point on the
 * container. The first add_OnValueChanged call runs Init to find the connection point. Each
 * add_OnValueChanged call then advises a new IParameterCircularScanTypeEvents_SinkHelper with its
 * delegate and cookie. remove_OnValueChanged unadvises the first helper with an equal delegate and
 * releases the connection point when that helper was the last one. All methods that change state
 * lock this instance.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System;
    using System.Collections;
    
    
    /// <summary>
    /// Provider class for event IParameterCircularScanTypeEvents
    /// </summary>
    internal sealed partial class IParameterCircularScanTypeEvents_EventProvider : IParameterCircularScanTypeEvents_Event, IDisposable {
        
        /// <summary>
        /// Kept so the connection point can be looked up again after it has been released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One entry per add_OnValueChanged call that is still registered. It is null when nothing
        /// is advised.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not connected, which is the condition add_OnValueChanged uses to run Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only under the lock, from add_OnValueChanged. It sets the connection point and a
        /// new empty list.
        /// </summary>
        private void Init() {
            IConnectionPoint pCP;
            // Interface id from a 16-byte array, passed to the Guid constructor as it stands.
            Guid tmp_g = new Guid(new System.Byte[] {
                    9,
                    203,
                    249,
                    68,
                    87,
                    38,
                    168,
                    70,
                    191,
                    185,
                    12,
                    185,
                    55,
                    179,
                    44,
                    117});
            // If the lookup throws, both fields stay as they were and the exception leaves
            // add_OnValueChanged.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_g, out pCP);
            this.m_ConnectionPoint = pCP;
            // The list is created after the connection point is stored, so both are set together.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Adds a new delegate to the internal EventProvider list 
        /// </summary>
        public void add_OnValueChanged(IParameterCircularScanTypeEvents_OnValueChangedEventHandler cb) {
            // Shares the lock with remove_OnValueChanged and Dispose.
            Monitor.Enter(this);
            try {
                // True on the first call and again after the last handler was removed or after
                // Dispose.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                // A new helper per call, so adding the same delegate twice means it runs twice per
                // event.
                IParameterCircularScanTypeEvents_SinkHelper iParameterCircularScanTypeEvents_SinkHelper = new IParameterCircularScanTypeEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise supplies the cookie for the later Unadvise. If it throws, the list is
                // left unchanged.
                this.m_ConnectionPoint.Advise(iParameterCircularScanTypeEvents_SinkHelper, out pdwCookie);
                iParameterCircularScanTypeEvents_SinkHelper.m_dwCookie = pdwCookie;
                // The helper's OnValueChanged method passes the enParameterCircularScanType value
                // on to this delegate.
                iParameterCircularScanTypeEvents_SinkHelper.m_OnValueChangedDelegate = cb;
                this.m_aEventSinkHelpers.Add(iParameterCircularScanTypeEvents_SinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes a new delegate to the internal EventProvider list 
        /// </summary>
        public void remove_OnValueChanged(IParameterCircularScanTypeEvents_OnValueChangedEventHandler cb) {
            // Same lock as add_OnValueChanged, so the list does not change during the search.
            Monitor.Enter(this);
            try {
                // Nothing is advised when the list is null, so nothing happens.
                if ((m_aEventSinkHelpers != null)) {
                    int i;
                    int cEventSinks = this.m_aEventSinkHelpers.Count;
                    for (i = 0; (i < cEventSinks); i = (i + 1)) {
                        IParameterCircularScanTypeEvents_SinkHelper iParameterCircularScanTypeEvents_SinkHelper = ((IParameterCircularScanTypeEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((iParameterCircularScanTypeEvents_SinkHelper.m_OnValueChangedDelegate != null) 
                                    && iParameterCircularScanTypeEvents_SinkHelper.m_OnValueChangedDelegate.Equals(cb))) {
                            // Removes only the first helper whose delegate equals cb; delegate
                            // Equals compares target and method.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(iParameterCircularScanTypeEvents_SinkHelper.m_dwCookie);
                            // Example: with two handlers registered, the count is 2, so removing
                            // one keeps the connection point for the other.
                            if ((cEventSinks > 1)) {
                                break;
                            }
                            // Reached only when the count was 1. Releasing the connection point
                            // and clearing both fields makes the next add_OnValueChanged call
                            // reconnect.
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
        public IParameterCircularScanTypeEvents_EventProvider(object container) {
            // Only casts and stores the container. The connection is made on the first
            // add_OnValueChanged call.
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose() {
            // Uses the same monitor as the add_ and remove_ methods.
            lock (this) {
                if (m_ConnectionPoint != null) {
                    // Unadvises the remaining helpers with their saved cookies before the
                    // connection point is released.
                    foreach (IParameterCircularScanTypeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs even when nothing was connected.
            GC.SuppressFinalize(this);
        }
    }
}
