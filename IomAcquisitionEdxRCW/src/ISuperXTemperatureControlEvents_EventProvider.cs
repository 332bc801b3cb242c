/*
 * Connects .NET handlers for the temperature-control StateChanged event to the COM source's
 * connection point. Init opens the connection point on the first add. Each add advises a new sink
 * helper and stores its cookie, and each remove unadvises the first sink whose handler equals the
 * one given. Releasing the last sink, or calling Dispose, frees the connection point and resets
 * the fields to null, so a later add reconnects. The accessors and Dispose hold a lock on the
 * instance while they change this state.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace IomAcquisitionEdxRCW
{
    internal sealed partial class ISuperXTemperatureControlEvents_EventProvider : ISuperXTemperatureControlEvents_Event, IDisposable
    {
        /// <summary>
        /// Held as a weak reference so the provider does not keep the source alive. Once the source
        /// is collected, Target is null and Init cannot proceed.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one sink per added handler. It is null whenever no connection point is held.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the riid interface and creates an empty list. It runs
        /// only under the lock and only while m_ConnectionPoint is null, so a populated list is
        /// never replaced.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            Guid riid = new Guid(new byte[]
            {
                217,
                227,
                102,
                145,
                124,
                31,
                13,
                64,
                169,
                82,
                255,
                239,
                45,
                248,
                238,
                167
            });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
            m_ConnectionPoint = ppCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each call advises its own sink, so the same delegate added twice runs twice per state
        /// change until it is removed twice.
        /// </summary>
        public void add_StateChanged(ISuperXTemperatureControlEvents_StateChangedEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                ISuperXTemperatureControlEvents_SinkHelper sinkHelper = new ISuperXTemperatureControlEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                // The handler is stored after Advise, so a callback in that gap meets a null
                // handler and is ignored.
                sinkHelper.m_StateChangedDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Selects the first sink whose handler is equal to value; a handler that was never added,
        /// or a call after release, has no effect.
        /// </summary>
        public void remove_StateChanged(ISuperXTemperatureControlEvents_StateChangedEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        ISuperXTemperatureControlEvents_SinkHelper sinkHelper = (ISuperXTemperatureControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_StateChangedDelegate != null && sinkHelper.m_StateChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count is the size before RemoveAt, so count <= 1 means no sinks
                            // remain. For example, with one sink, count 1 leads to the release,
                            // and the next add runs Init again.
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
        /// Keeps the container without any COM call; the cast throws InvalidCastException if the
        /// object does not implement IConnectionPointContainer.
        /// </summary>
        public ISuperXTemperatureControlEvents_EventProvider(object connectionPointContainer)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)connectionPointContainer, false);
        }

        /// <summary>
        /// Unadvises each remaining sink by cookie and releases the connection point; a repeated
        /// call finds nothing connected and does nothing.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (ISuperXTemperatureControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
