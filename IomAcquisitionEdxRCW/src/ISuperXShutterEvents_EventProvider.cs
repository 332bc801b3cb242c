/*
 * Connects .NET handlers for the shutter StateChanged event to the COM source's connection point.
 * Init opens the connection point on the first add. Each add advises its own sink helper and
 * stores the cookie Advise returns, and each remove unadvises the first sink with an equal
 * handler. The last removal, or Dispose, releases the connection point and clears the fields, so
 * later adds reconnect. The accessors and Dispose run under a lock on the instance.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace IomAcquisitionEdxRCW
{
    internal sealed partial class ISuperXShutterEvents_EventProvider : ISuperXShutterEvents_Event, IDisposable
    {
        /// <summary>
        /// Held weakly so the provider does not keep the source alive. Target is null after
        /// collection, and Init then cannot reach the container.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one sink per added handler. It is null before Init and after the connection point
        /// is released.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Gets the connection point for the riid interface and creates an empty sink list. It is
        /// called only under the lock and only when no connection point is held.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            Guid riid = new Guid(new byte[]
            {
                118,
                42,
                205,
                250,
                252,
                100,
                166,
                77,
                145,
                118,
                37,
                188,
                45,
                56,
                38,
                72
            });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
            m_ConnectionPoint = ppCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Advises a separate sink on every call, so a handler added twice runs twice per state
        /// change until it is removed twice.
        /// </summary>
        public void add_StateChanged(ISuperXShutterEvents_StateChangedEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                ISuperXShutterEvents_SinkHelper sinkHelper = new ISuperXShutterEvents_SinkHelper();
                int dwCookie = 0;
                // If Advise throws, the sink is never added, so no cookie without a sink is left
                // to unadvise.
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_StateChangedDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Finds the first sink whose handler equals value by delegate equality; if no sink
        /// matches, or the list is null, nothing happens.
        /// </summary>
        public void remove_StateChanged(ISuperXShutterEvents_StateChangedEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        ISuperXShutterEvents_SinkHelper sinkHelper = (ISuperXShutterEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_StateChangedDelegate != null && sinkHelper.m_StateChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Because count predates RemoveAt, count <= 1 means the list is now
                            // empty. For example, three sinks give count 3 and the connection
                            // point stays open.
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
        /// Stores the container only; the cast throws InvalidCastException if the object does not
        /// implement IConnectionPointContainer.
        /// </summary>
        public ISuperXShutterEvents_EventProvider(object connectionPointContainer)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)connectionPointContainer, false);
        }

        /// <summary>
        /// Unadvises all remaining sinks and releases the connection point; a call when nothing is
        /// connected does nothing.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (ISuperXShutterEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
