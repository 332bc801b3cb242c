/*
 * Exposes the retractable stem's COM OnStateChanged notifications as a .NET event. On the first
 * add the provider finds the connection point. Every add then advises a new
 * IRetractableStem4StateEvents_SinkHelper carrying that handler and records it in a list with its
 * cookie. Remove unadvises the first helper whose delegate equals the handler and releases the
 * connection point once that helper was the last. Dispose unadvises all helpers that remain, and
 * all three paths lock the provider.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace Rendario.XT.Instrument.gen
{
    internal sealed partial class IRetractableStem4StateEvents_EventProvider : IRetractableStem4StateEvents_Event, IDisposable
    {
        IConnectionPointContainer m_ConnectionPointContainer;
        ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null whenever no handler is subscribed; the next add sees this and runs Init.
        /// </summary>
        IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point for the event interface IID below and resets the helper list;
        /// it runs only from add when not connected.
        /// </summary>
        void Init()
        {
            IConnectionPoint tmpConnectionPoint;
            Guid tmpIID = new Guid(new byte[] { 0xAB, 0x31, 0x95, 0xB8, 0x64, 0x58, 0x08, 0x4F, 0xBB, 0x33, 0x71, 0x0D, 0x72, 0x0A, 0x28, 0xEE });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        #region IRetractableStem4StateEvents_Event Members

        public event IRetractableStem4StateEvents_OnStateChangedEventHandler OnStateChanged
        {
            add
            {
                lock (this)
                {
                    if (null == m_ConnectionPoint)
                        Init();
                    IRetractableStem4StateEvents_SinkHelper tmpSinkHelper = new IRetractableStem4StateEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    // The helper carries only this handler, so adding the same handler twice gives
                    // two helpers and two calls per notification.
                    tmpSinkHelper.m_OnStateChangedDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    // A null list means nothing is subscribed, so remove returns without doing
                    // anything, as it does when no delegate matches.
                    if (null != m_aEventSinkHelpers)
                    {
                        int tmpCount = m_aEventSinkHelpers.Count;
                        for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
                        {
                            IRetractableStem4StateEvents_SinkHelper tmpSinkHelper = (IRetractableStem4StateEvents_SinkHelper)m_aEventSinkHelpers[tmpIndex];
                            if (null != tmpSinkHelper.m_OnStateChangedDelegate && tmpSinkHelper.m_OnStateChangedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // The count was taken before removal, so 1 means the list just
                                // became empty; the connection point is then released and both
                                // fields are reset to null.
                                if (1 == tmpCount)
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
            }
        }

        #endregion

        public IRetractableStem4StateEvents_EventProvider(Object pUnkCP)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)pUnkCP;
        }

        /// <summary>
        /// After the first call the connection point is null, so repeat calls skip the unadvise and
        /// release steps.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IRetractableStem4StateEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this); // Finalize no longer necessary
        }
    }
}
