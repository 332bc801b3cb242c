/*
 * Connects .NET ActivationChanged handlers to the source object's COM connection point. Every
 * added handler gets its own sink helper, which is advised on the connection point and kept in a
 * list together with its cookie. Removing a handler unadvises and drops the first sink whose
 * delegate equals it, and when the list empties the connection point is released. Dispose
 * unadvises whatever sinks remain. All three methods lock on the provider instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace IomStageRCW
{
    internal sealed partial class ICompucentricityEvents_EventProvider : IDisposable, ICompucentricityEvents_Event
    {
        public void add_ActivationChanged(ICompucentricityEvents_ActivationChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Init runs lazily: on the first add, and again if an earlier final remove or
                // Dispose nulled the connection point.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                ICompucentricityEvents_SinkHelper sinkHelper = new ICompucentricityEvents_SinkHelper();
                int cookie = 0;
                // Advise comes before the sink is stored, so a failing Advise leaves the list
                // unchanged.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie stays with the sink because Unadvise needs it.
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ActivationChangedDelegate = handler;

                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_ActivationChanged(ICompucentricityEvents_ActivationChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // The list is null before any add and after teardown, and in that case remove does
                // nothing.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        ICompucentricityEvents_SinkHelper sinkHelper = (ICompucentricityEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Delegate.Equals compares target and method, so a separately created
                        // delegate for the same method matches.
                        if (sinkHelper.m_ActivationChangedDelegate != null && sinkHelper.m_ActivationChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count was read before RemoveAt: a value of 1 means the removed sink
                            // was the last, so the connection point is released; 2 or more keeps
                            // it.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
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

        public ICompucentricityEvents_EventProvider(object parent)
        {
            // The cast throws InvalidCastException for a parent without IConnectionPointContainer,
            // and the weak reference does not keep the parent alive.
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)parent, false);
        }

        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (ICompucentricityEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }

        private void Init()
        {
            byte[] iidBytes = {
                0xe9, 0xf9, 0x80, 0xb6, 0xd0, 0x77, 0x9d, 0x42, 0x87, 0x3c, 0xa6, 0x91, 0xf3, 0x74, 0x9e, 0x40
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
