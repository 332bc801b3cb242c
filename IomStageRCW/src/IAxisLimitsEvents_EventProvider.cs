/*
 * Maps .NET handlers of PositionLimitsChanged onto a COM connection point. Adding a handler wraps
 * it in a new sink helper, advises that sink and stores it with its cookie. Removing finds the
 * first sink holding an equal delegate, unadvises and drops it, and releases the connection point
 * once none remain. Dispose unadvises all stored sinks together. add, remove and Dispose all take
 * the provider's own monitor, so they run one at a time.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace IomStageRCW
{
    internal sealed partial class IAxisLimitsEvents_EventProvider : IDisposable, IAxisLimitsEvents_Event
    {
        public void add_PositionLimitsChanged(IAxisLimitsEvents_PositionLimitsChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // The connection point is fetched on the first add, and again after a last remove
                // or Dispose has set it to null.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                // Each add makes its own sink, so a handler added twice is called twice and must
                // be removed twice.
                IAxisLimitsEvents_SinkHelper sinkHelper = new IAxisLimitsEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, nothing is stored and finally still releases the lock.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_PositionLimitsChangedDelegate = handler;

                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_PositionLimitsChanged(IAxisLimitsEvents_PositionLimitsChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Count is taken before removal, so count <= 1 means the list has just
                    // emptied. With two sinks, removing one keeps the connection point; removing
                    // the last one (count 1) releases it.
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        IAxisLimitsEvents_SinkHelper sinkHelper = (IAxisLimitsEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_PositionLimitsChangedDelegate != null && sinkHelper.m_PositionLimitsChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Leaving at once keeps the indices shifted by RemoveAt from being
                            // read; a handler with no match changes nothing.
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public IAxisLimitsEvents_EventProvider(object parent)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)parent, false);
        }

        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IAxisLimitsEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// If the container has been collected, Target is null and the call throws
        /// NullReferenceException before any field changes.
        /// </summary>
        private void Init()
        {
            byte[] iidBytes = {
                0x60, 0x5d, 0x66, 0x28, 0xc0, 0xc3, 0xd5, 0x43, 0x9a, 0x73, 0x5e, 0x3a, 0x88, 0x43, 0x9d, 0x79
            };
            IConnectionPoint ppCP = null;
            Guid riid = new Guid(iidBytes);
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
            m_ConnectionPoint = ppCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        private WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
    }
}
