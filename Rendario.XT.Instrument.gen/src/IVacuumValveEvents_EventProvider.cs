/*
 * Maps the three valve events onto COM connection-point advisories on a container passed to the
 * constructor. Every add_ method takes this object's monitor, runs Init when no connection point
 * is held, advises a new IVacuumValveEvents_SinkHelper carrying only that handler, and appends it
 * with its cookie to a shared list. Every remove_ method unadvises the first sink whose delegate
 * for its event equals the handler. Removing the last sink releases the connection point and drops
 * the list, so a later add_ runs Init again.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Threading;



    internal sealed partial class IVacuumValveEvents_EventProvider : IVacuumValveEvents_Event, IDisposable
    {
        /// <summary>
        /// Advised sinks in add order, shared by all three events; null before the first add_ and
        /// after the last removal or Dispose.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until Init runs and again after release, and add_ checks it to decide whether to
        /// call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Kept for the object's whole life so the connection point can be found again after a
        /// release.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Runs under the monitor from an add_ method; if FindConnectionPoint throws, neither field
        /// is set and the next add_ retries.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmp = null;
            // Fixed 16-byte interface identifier passed to FindConnectionPoint; it must match an
            // outgoing interface the container supports.
            Guid IID_IVacuumValveEvents = new Guid(new byte[] {
                    0x83, 0x4, 0x8c, 0x5f, 0x93, 0xcd, 0x61, 0x4f, 0x86, 0x4, 
                    0x87, 0xf, 0x49, 0xee, 0x69, 0x1f});
            m_ConnectionPointContainer.FindConnectionPoint(ref IID_IVacuumValveEvents, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Advises a fresh sink for this handler; adding the same handler twice leaves two sinks
        /// and needs two removals.
        /// </summary>
        public void add_OnStateChanged(IVacuumValveEvents_OnStateChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    this.Init();
                }
                IVacuumValveEvents_SinkHelper eventSink = new IVacuumValveEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnStateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Delegate Equals compares target and method, so a delegate rebuilt for the same method
        /// and object still matches; a null handler never matches.
        /// </summary>
        public void remove_OnStateChanged(IVacuumValveEvents_OnStateChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int n = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while ((index < n)) {
                        IVacuumValveEvents_SinkHelper eventSinkHelper = ((IVacuumValveEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eventSinkHelper.m_OnStateChangedDelegate != null) 
                                    && eventSinkHelper.m_OnStateChangedDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // n is the count before removal, so only removing the single remaining
                            // sink, of any event, releases the connection point.
                            if ((n <= 1)) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index = (index + 1);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnStateChanged, storing the handler in the sink's
        /// OnFreezedStateChanged field.
        /// </summary>
        public void add_OnFreezedStateChanged(IVacuumValveEvents_OnFreezedStateChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    this.Init();
                }
                IVacuumValveEvents_SinkHelper eventSink = new IVacuumValveEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnFreezedStateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Looks only at OnFreezedStateChanged delegates, so sinks added for the other two events
        /// are skipped.
        /// </summary>
        public void remove_OnFreezedStateChanged(IVacuumValveEvents_OnFreezedStateChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int n = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while ((index < n)) {
                        IVacuumValveEvents_SinkHelper eventSinkHelper = ((IVacuumValveEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eventSinkHelper.m_OnFreezedStateChangedDelegate != null) 
                                    && eventSinkHelper.m_OnFreezedStateChangedDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((n <= 1)) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index = (index + 1);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a color handler; the first add_ of any valve event triggers Init.
        /// </summary>
        public void add_OnColorChanged(IVacuumValveEvents_OnColorChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    this.Init();
                }
                IVacuumValveEvents_SinkHelper eventSink = new IVacuumValveEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnColorChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one sink per call, scanning from the start of the list.
        /// </summary>
        public void remove_OnColorChanged(IVacuumValveEvents_OnColorChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int n = m_aEventSinkHelpers.Count;
                    int index = 0;
                    while ((index < n)) {
                        IVacuumValveEvents_SinkHelper eventSinkHelper = ((IVacuumValveEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((eventSinkHelper.m_OnColorChangedDelegate != null) 
                                    && eventSinkHelper.m_OnColorChangedDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((n <= 1)) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index = (index + 1);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Stores the container cast to IConnectionPointContainer; an object lacking it throws
        /// InvalidCastException here.
        /// </summary>
        public IVacuumValveEvents_EventProvider(Object container)
        {
            m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            // Same monitor as the add_ and remove_ methods, so disposal cannot interleave with a
            // subscription change.
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Each remaining sink, including one added with a null handler, is unadvised
                    // by its saved cookie.
                    foreach (IVacuumValveEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }
}
