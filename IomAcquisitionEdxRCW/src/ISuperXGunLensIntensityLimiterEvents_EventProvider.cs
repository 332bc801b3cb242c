/*
 * Connects .NET handlers for the single IsEnabledChanged event to the COM source's connection
 * point. The first add opens the connection point through Init. Each add then advises its own sink
 * helper and records the cookie. Each remove unadvises the first sink whose handler is equal to
 * the given one. The last removal, or Dispose, releases the connection point and resets the fields
 * to null, so a later add reconnects. The accessors and Dispose change this state only while
 * holding a lock on the instance.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace IomAcquisitionEdxRCW
{
    internal sealed partial class ISuperXGunLensIntensityLimiterEvents_EventProvider : ISuperXGunLensIntensityLimiterEvents_Event, IDisposable
    {
        /// <summary>
        /// Referenced weakly so the provider does not extend the source's lifetime. Target is null
        /// after collection, so Init needs the container to still be alive.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one sink per added handler. It is null until Init and again after the last removal
        /// or Dispose.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the interface given by riid and creates an empty sink
        /// list. It is called only under the lock and only when no connection point is held.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            Guid riid = new Guid(new byte[]
            {
                224,
                9,
                44,
                98,
                19,
                191,
                42,
                73,
                163,
                171,
                92,
                160,
                213,
                214,
                37,
                179
            });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
            m_ConnectionPoint = ppCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Adding the same delegate twice advises two sinks, so the handler runs twice per event
        /// until it is removed twice.
        /// </summary>
        public void add_IsEnabledChanged(ISuperXGunLensIntensityLimiterEvents_IsEnabledChangedEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                ISuperXGunLensIntensityLimiterEvents_SinkHelper sinkHelper = new ISuperXGunLensIntensityLimiterEvents_SinkHelper();
                int dwCookie = 0;
                // If Advise throws, the sink is never listed, so nothing is left behind for
                // Dispose to unadvise.
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_IsEnabledChangedDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink whose handler equals value by delegate equality; if none matches,
        /// or the list is already null, nothing changes.
        /// </summary>
        public void remove_IsEnabledChanged(ISuperXGunLensIntensityLimiterEvents_IsEnabledChangedEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        ISuperXGunLensIntensityLimiterEvents_SinkHelper sinkHelper = (ISuperXGunLensIntensityLimiterEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_IsEnabledChangedDelegate != null && sinkHelper.m_IsEnabledChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count is the size before RemoveAt, so count <= 1 means the list is
                            // now empty. For example, with two sinks count is 2 and the connection
                            // point stays open; with one sink it is released.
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
        /// Stores the container without making any COM call. The cast throws InvalidCastException
        /// if the object does not implement IConnectionPointContainer.
        /// </summary>
        public ISuperXGunLensIntensityLimiterEvents_EventProvider(object connectionPointContainer)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)connectionPointContainer, false);
        }

        /// <summary>
        /// Unadvises each remaining sink by cookie and releases the connection point. A repeated
        /// call finds m_ConnectionPoint null and does nothing.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (ISuperXGunLensIntensityLimiterEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
