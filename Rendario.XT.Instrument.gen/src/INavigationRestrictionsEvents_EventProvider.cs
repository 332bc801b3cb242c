/*
 * Connects .NET handlers for AvailableRestrictionsChanged to a COM connection point on the object
 * given to the constructor. The first add_ call runs Init, which finds the connection point by
 * interface ID and creates the helper list. Each handler is wrapped in its own
 * INavigationRestrictionsEvents_SinkHelper, advised, and kept with its cookie. remove_ unadvises
 * the first helper with an equal delegate and drops the connection point once the list is empty.
 * Dispose unadvises whatever is left, and a Monitor lock on the instance guards all of these
 * calls.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Threading;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed class INavigationRestrictionsEvents_EventProvider : INavigationRestrictionsEvents_Event, System.IDisposable
    {
        

        /// <summary>
        /// Runs only from add_, under the lock, when no connection point is held. If the source has
        /// no connection point for this interface, FindConnectionPoint throws and both fields stay
        /// unset.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;
            Guid tmp_guid = new Guid(new byte[] {
                0x2e, 0xac, 0x7b, 0x6a, 0x57, 0xa5, 0xc8, 0x4f, 0xb6, 0x6f, 0xcf, 0x24, 0x92, 0xeb, 0x94, 0x89
                });

            m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pCP);
            m_ConnectionPoint = pCP;
            

            m_aEventSinkHelpers = new ArrayList();
        }

        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        #region INavigationRestrictionsEvents_Event Members

        /// <summary>
        /// Each call advises a new helper, so adding a handler twice gives two cookies, and each
        /// remove_ undoes one.
        /// </summary>
        public void add_AvailableRestrictionsChanged(INavigationRestrictionsEvents_AvailableRestrictionsChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                INavigationRestrictionsEvents_SinkHelper eventSink = new INavigationRestrictionsEvents_SinkHelper();
                int cookie;

                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_AvailableRestrictionsChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_AvailableRestrictionsChanged(INavigationRestrictionsEvents_AvailableRestrictionsChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // A null list means nothing is advised, so a handler that was never added is
                // ignored.
                if (m_aEventSinkHelpers == null)
                    return;

                INavigationRestrictionsEvents_SinkHelper eventSink = null;
                int count = m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        INavigationRestrictionsEvents_SinkHelper tmpEventSink;

                        tmpEventSink = (INavigationRestrictionsEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (null != tmpEventSink.m_AvailableRestrictionsChangedDelegate && tmpEventSink.m_AvailableRestrictionsChangedDelegate.Equals(handler))
                        {
                            eventSink = tmpEventSink;
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // count is the size before removal. With one helper, count is 1 and
                            // the connection point is released. With two helpers, count is 2 and
                            // one helper stays advised.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        index++;
                    } while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        #endregion

        /// <summary>
        /// The cast happens here, so an object without IConnectionPointContainer fails at
        /// construction rather than at first subscription.
        /// </summary>
        public INavigationRestrictionsEvents_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
        }

        #region IDisposable Members

        /// <summary>
        /// Unadvises any live connections and releases the connection point, then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Monitor.Enter(this);
            try
            {
                // A null connection point means nothing is advised, so a repeated Dispose only
                // takes the lock and suppresses finalization.
                if (m_ConnectionPoint != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        INavigationRestrictionsEvents_SinkHelper eventSink = (INavigationRestrictionsEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // If any Unadvise throws, the exception passes through the outer finally
                        // before the release below runs, so the connection point and list keep
                        // their values.
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
