/*
 * Connects .NET handlers for the Intervened event to the COM source's connection point. Init opens
 * the connection point on the first add. Each add advises a new sink helper and keeps its cookie,
 * and each remove unadvises the first sink whose handler is equal to the given one. When the last
 * sink goes, or on Dispose, the connection point is released and the fields are nulled, so the
 * next add reconnects. The accessors and Dispose work under a lock on the instance.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace IomAcquisitionEdxRCW
{
    internal sealed partial class ISuperXProtectorEvents_EventProvider : ISuperXProtectorEvents_Event, IDisposable
    {
        /// <summary>
        /// Held weakly so the provider does not keep the source alive. Init fails once Target has
        /// become null after collection.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one sink per added handler. It is null before Init and after the connection point
        /// is released.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point for the interface named by riid and starts an empty list. It
        /// runs only under the lock and only while m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            Guid riid = new Guid(new byte[]
            {
                135,
                233,
                166,
                185,
                48,
                62,
                125,
                78,
                170,
                161,
                35,
                128,
                171,
                146,
                11,
                38
            });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
            m_ConnectionPoint = ppCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each call advises its own sink, so a delegate added twice runs twice per event until it
        /// is removed twice.
        /// </summary>
        public void add_Intervened(ISuperXProtectorEvents_IntervenedEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                ISuperXProtectorEvents_SinkHelper sinkHelper = new ISuperXProtectorEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                // The handler is stored after Advise; a callback in that gap hits a null handler
                // and is ignored by the sink.
                sinkHelper.m_IntervenedDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Uses delegate equality to pick the first matching sink; an unknown handler, or a call
        /// after release, changes nothing.
        /// </summary>
        public void remove_Intervened(ISuperXProtectorEvents_IntervenedEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        ISuperXProtectorEvents_SinkHelper sinkHelper = (ISuperXProtectorEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_IntervenedDelegate != null && sinkHelper.m_IntervenedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count was read before RemoveAt, so a value of 1 means the removed
                            // sink was the only one and the connection point can be released.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only keeps the container; the cast throws InvalidCastException if the object does not
        /// implement IConnectionPointContainer.
        /// </summary>
        public ISuperXProtectorEvents_EventProvider(object connectionPointContainer)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)connectionPointContainer, false);
        }

        /// <summary>
        /// Unadvises each listed sink by cookie and releases the connection point; a second call
        /// does nothing because m_ConnectionPoint is then null.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (ISuperXProtectorEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }
}
