/*
 * Connects .NET handlers for three detector events (availability, enabled state and insertion
 * state) to one COM connection point on the source object. Each add accessor makes sure the
 * connection point is open through Init, advises a new sink helper, keeps the cookie Advise
 * returns and stores the handler on that sink. Each remove accessor finds the first sink whose
 * slot for that event holds an equal delegate, then unadvises it by cookie and drops it. The sink
 * list and the connection point are shared by all three events and are changed only under a lock
 * on the instance. When the last sink is removed, or on Dispose, the connection point is released
 * and the fields go back to null, so the next add starts over with Init.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace IomAcquisitionEdxRCW
{
    internal sealed partial class IDetector2Events_EventProvider : IDetector2Events_Event, IDisposable
    {
        /// <summary>
        /// Held weakly so this provider does not keep the COM source alive. Target becomes null
        /// once the container has been collected, so Init can only succeed while the container
        /// still exists.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per subscribed handler, across all three events. It is null before
        /// Init and again after the last removal or Dispose.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value means no connection is open. The add accessors test this field to decide
        /// whether Init must run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Asks the container for the connection point of the event interface named by riid, then
        /// starts an empty sink list. Callers run it only while holding the instance lock and only
        /// when m_ConnectionPoint is null, so a list that still holds registered sinks is never
        /// replaced.
        /// </summary>
        private void Init()
        {
            var ppCp = default(IConnectionPoint);
            Guid riid = new Guid(new byte[]
            {
                69,
                19,
                125,
                85,
                166,
                231,
                42,
                68,
                146,
                11,
                217,
                129,
                226,
                133,
                6,
                121
            });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCp);
            m_ConnectionPoint = ppCp;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Every call advises a separate sink, even for a handler that is already subscribed.
        /// Adding the same delegate twice gives two sinks, so the handler runs twice per event
        /// until it is removed twice.
        /// </summary>
        public void add_IsAvailableChanged(IDetector2Events_IsAvailableChangedEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IDetector2Events_SinkHelper sinkHelper = new IDetector2Events_SinkHelper();
                int dwCookie = 0;
                // If Advise throws, the sink never reaches the list, so Dispose and the remove
                // accessors have nothing stale to unadvise.
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                // The handler is stored after Advise. A callback that arrives in between finds a
                // null slot, and the sink's null check ignores it.
                sinkHelper.m_IsAvailableChangedDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes only the first sink whose availability slot equals value, using delegate
        /// equality (same method and target). A handler that was never added, or a call made after
        /// everything was released, changes nothing. Sinks added for the other events have a null
        /// slot here and are skipped.
        /// </summary>
        public void remove_IsAvailableChanged(IDetector2Events_IsAvailableChangedEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    // count is read before RemoveAt. The method returns right after a removal, so
                    // the shrunken list is never indexed again.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IDetector2Events_SinkHelper sinkHelper = (IDetector2Events_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_IsAvailableChangedDelegate != null && sinkHelper.m_IsAvailableChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count is the list size before the removal, so count <= 1 means the
                            // removed sink was the last one. For example, with one sink left,
                            // count is 1, the list empties and the connection point is released,
                            // so a later add runs Init again.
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
        /// Follows the same steps as add_IsAvailableChanged, but stores the handler in the sink's
        /// enabled-state slot. The new sink joins the same list and connection point.
        /// </summary>
        public void add_IsEnabledChanged(IDetector2Events_IsEnabledChangedEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IDetector2Events_SinkHelper sinkHelper = new IDetector2Events_SinkHelper();
                int dwCookie = 0;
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
        /// Matches only the enabled-state slot. The release rule counts sinks of all three events,
        /// so the connection point stays open while any event still has a subscriber.
        /// </summary>
        public void remove_IsEnabledChanged(IDetector2Events_IsEnabledChangedEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IDetector2Events_SinkHelper sinkHelper = (IDetector2Events_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_IsEnabledChangedDelegate != null && sinkHelper.m_IsEnabledChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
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
        /// Follows the same steps as the other add accessors, but stores the handler in the
        /// insertion-state slot.
        /// </summary>
        public void add_InsertionStateChanged(IDetector2Events_InsertionStateChangedEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IDetector2Events_SinkHelper sinkHelper = new IDetector2Events_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_InsertionStateChangedDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// This accessor ends the loop with break rather than return. Nothing follows the loop
        /// except the finally block, so the outcome is the same as in the other remove accessors.
        /// </summary>
        public void remove_InsertionStateChanged(IDetector2Events_InsertionStateChangedEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IDetector2Events_SinkHelper sinkHelper = (IDetector2Events_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_InsertionStateChangedDelegate != null && sinkHelper.m_InsertionStateChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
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

        /// <summary>
        /// Only stores the container; no COM call is made until the first handler is added. The
        /// cast throws InvalidCastException if the object does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public IDetector2Events_EventProvider(object connectionPointContainer)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)connectionPointContainer, false);
        }

        /// <summary>
        /// Unadvises every remaining sink by its cookie and releases the connection point, under
        /// the same lock as the accessors. A second call, or a call before any handler was added,
        /// finds m_ConnectionPoint null and does nothing.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IDetector2Events_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
