/*
 * Links .NET StateChanged handlers to a COM connection point on the source object, found through a
 * weakly held container. Each add creates a sink helper carrying the handler, advises it and
 * records it in a list with its cookie. Each remove unadvises and discards the first sink whose
 * delegate equals the handler, and releases the connection point and the list when that sink was
 * the only one left. Dispose unadvises every remaining sink and releases the connection point.
 * add, remove and Dispose share the provider's monitor.
 */
using System;
using Microsoft.Win32;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace IomStageRCW
{
    internal sealed partial class ISpecimenHolderExchangeEvents_EventProvider : IDisposable, ISpecimenHolderExchangeEvents_Event
    {
        public void add_StateChanged(ISpecimenHolderExchangeEvents_StateChangedEventHandler handler)
        {
            ISpecimenHolderExchangeEvents_SinkHelper sinkHelper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                // A null connection point means there are no subscriptions yet or all were torn
                // down, so Init looks it up afresh.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                sinkHelper = new ISpecimenHolderExchangeEvents_SinkHelper();
                cookie = 0;
                // If Advise fails, the sink is never stored, and finally still exits the monitor.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_StateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_StateChanged(ISpecimenHolderExchangeEvents_StateChangedEventHandler handler)
        {
            int count;
            int index;
            ISpecimenHolderExchangeEvents_SinkHelper sinkHelper;
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    count = m_aEventSinkHelpers.Count;
                    index = 0;
                    // Guards the do-while so an empty list runs no iteration.
                    if (0 < count)
                    {
                        do
                        {
                            sinkHelper = (ISpecimenHolderExchangeEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Only the first sink with an equal delegate is removed, so a handler
                            // added twice needs two removes.
                            if (sinkHelper.m_StateChangedDelegate != null && sinkHelper.m_StateChangedDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count was read before RemoveAt. More than 1 means sinks remain
                                // and the connection point stays; exactly 1 means the list is now
                                // empty, so it is released. Example: with three sinks, removing
                                // one sees count 3, and the connection point is kept.
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public ISpecimenHolderExchangeEvents_EventProvider(object parent)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)parent, false);
        }

        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Uses the stored cookies to unadvise each sink before the connection point is
                    // released.
                    foreach (ISpecimenHolderExchangeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
                0xe7, 0x28, 0x10, 8, 0xa1, 0xfc, 0x94, 0x4d, 0x9e, 0x49, 0xe1, 0, 0x35, 0x7c, 0xc7, 0xc7
            };
            IConnectionPoint ppCP = null;
            Guid riid = new Guid(iidBytes);
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
            m_ConnectionPoint = ppCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        private System.WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
    }
}
