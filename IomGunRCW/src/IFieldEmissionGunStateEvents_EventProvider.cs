/*
 * Exposes the gun state and remaining-ramping-time callbacks of a COM object as .NET add/remove
 * accessors, attaching one sink per handler to the object's connection point. The connection point
 * is found on the first add, and sinks for both events share one list. Remove detaches one
 * matching sink and releases everything when it was the last one. Dispose detaches whatever
 * remains. All of this runs under a lock on the instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IomGunRCW;

internal sealed partial class IFieldEmissionGunStateEvents_EventProvider : IFieldEmissionGunStateEvents_Event, IDisposable
{
    /// <summary>
    /// Holds the COM container weakly; Init dereferences it, so the container must still be alive
    /// when the first handler is added.
    /// </summary>
    private WeakReference m_wkConnectionPointContainer;

    /// <summary>
    /// Sinks for both events, in subscription order; null exactly when m_ConnectionPoint is null.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;

    private IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Finds the state connection point by the interface ID built below and starts an empty sink
    /// list.
    /// </summary>
    private void Init()
    {
        IConnectionPoint ppCP = null;
        Guid riid = new Guid(new byte[16]
        {
            108, 138, 228, 39, 82, 66, 160, 77, 156, 242,
            152, 130, 247, 215, 252, 202
        });
        ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
        m_ConnectionPoint = ppCP;
        m_aEventSinkHelpers = new ArrayList();
    }

    public void add_StateChanged(IFieldEmissionGunStateEvents_StateChangedEventHandler handler)
    {
        try
        {
            System.Threading.Monitor.Enter(this);
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            // The new sink carries only the StateChanged delegate, so the
            // RemainingRampingTimeChanged callback is ignored by this sink.
            IFieldEmissionGunStateEvents_SinkHelper sinkHelper = new IFieldEmissionGunStateEvents_SinkHelper();
            int pdwCookie = 0;
            // The cookie is stored before the sink joins the list, so Unadvise in remove and
            // Dispose always has it.
            m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
            sinkHelper.m_dwCookie = pdwCookie;
            sinkHelper.m_StateChangedDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Detaches the first sink whose StateChanged delegate equals handler, compared with
    /// Delegate.Equals. Sinks for ramping time have a null field here and are skipped. An unknown
    /// handler, or a call before any add, leaves everything unchanged.
    /// </summary>
    public void remove_StateChanged(IFieldEmissionGunStateEvents_StateChangedEventHandler handler)
    {
        try
        {
            System.Threading.Monitor.Enter(this);
            if (m_aEventSinkHelpers != null)
            {
                // Example: one state sink and one ramping sink give count 2, so removing the state
                // sink breaks out and keeps the connection point. If only one sink existed, count
                // 1 leads to the release below.
                int count = m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    while (true)
                    {
                        IFieldEmissionGunStateEvents_SinkHelper sinkHelper = (IFieldEmissionGunStateEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_StateChangedDelegate != null && sinkHelper.m_StateChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count > 1)
                            {
                                break;
                            }
                            // Reached only for the last sink; clearing both fields makes the next
                            // add run Init again.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // After a release, index 1 equals count 1, so the loop stops before
                        // reading the null list.
                        index++;
                        if (index < count)
                        {
                            continue;
                        }
                        break;
                    }
                }
            }
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    public void add_RemainingRampingTimeChanged(IFieldEmissionGunStateEvents_RemainingRampingTimeChangedEventHandler handler)
    {
        try
        {
            System.Threading.Monitor.Enter(this);
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            IFieldEmissionGunStateEvents_SinkHelper sinkHelper = new IFieldEmissionGunStateEvents_SinkHelper();
            int pdwCookie = 0;
            m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
            sinkHelper.m_dwCookie = pdwCookie;
            sinkHelper.m_RemainingRampingTimeChangedDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    public void remove_RemainingRampingTimeChanged(IFieldEmissionGunStateEvents_RemainingRampingTimeChangedEventHandler handler)
    {
        try
        {
            System.Threading.Monitor.Enter(this);
            if (m_aEventSinkHelpers != null)
            {
                int count = m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    while (true)
                    {
                        IFieldEmissionGunStateEvents_SinkHelper sinkHelper = (IFieldEmissionGunStateEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_RemainingRampingTimeChangedDelegate != null && sinkHelper.m_RemainingRampingTimeChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count > 1)
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        index++;
                        if (index < count)
                        {
                            continue;
                        }
                        break;
                    }
                }
            }
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    public IFieldEmissionGunStateEvents_EventProvider(object container)
    {
        // Stores only a weak reference; the cast fails if container lacks
        // IConnectionPointContainer.
        m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, trackResurrection: false);
    }

    public void Dispose()
    {
        lock (this)
        {
            if (m_ConnectionPoint != null)
            {
                // Unadvises every sink still registered, then releases the connection point; a
                // second Dispose sees null and skips this.
                foreach (IFieldEmissionGunStateEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        GC.SuppressFinalize(this);
    }
}
