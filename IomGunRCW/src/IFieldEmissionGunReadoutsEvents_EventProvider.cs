/*
 * Turns the readout callbacks of a COM object (beam current, emission current, temperature) into
 * .NET add/remove accessors through sinks advised on its connection point. The connection point
 * and the sink list are created lazily on the first add. Each add gets its own sink and cookie,
 * and each remove detaches one matching sink. The state is torn down when the last sink goes or on
 * Dispose. Every accessor and Dispose serialize on a lock taken on this instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IomGunRCW;

internal sealed partial class IFieldEmissionGunReadoutsEvents_EventProvider : IFieldEmissionGunReadoutsEvents_Event, IDisposable
{
    /// <summary>
    /// Weak so the COM container is not kept alive by the provider; Init requires Target to still
    /// refer to it when the first handler is added.
    /// </summary>
    private WeakReference m_wkConnectionPointContainer;

    /// <summary>
    /// Shared by all three readout events; holds every advised sink and is null whenever
    /// m_ConnectionPoint is null.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;

    private IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Looks up the readout connection point by the interface ID built below and creates the empty
    /// sink list; it runs only when m_ConnectionPoint is null.
    /// </summary>
    private void Init()
    {
        IConnectionPoint ppCP = null;
        Guid riid = new Guid(new byte[16]
        {
            170, 141, 195, 181, 225, 175, 81, 79, 164, 214,
            134, 24, 11, 60, 150, 12
        });
        ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
        m_ConnectionPoint = ppCP;
        m_aEventSinkHelpers = new ArrayList();
    }

    public void add_BeamCurrentChanged(IFieldEmissionGunReadoutsEvents_BeamCurrentChangedEventHandler handler)
    {
        try
        {
            System.Threading.Monitor.Enter(this);
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            // Each subscription gets its own sink with a single delegate set, so one COM callback
            // reaches every sink but only sinks for that event forward it.
            IFieldEmissionGunReadoutsEvents_SinkHelper sinkHelper = new IFieldEmissionGunReadoutsEvents_SinkHelper();
            int pdwCookie = 0;
            // The sink is added to the list only after Advise succeeds and its cookie is recorded,
            // so every listed sink has a valid cookie for Unadvise.
            m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
            sinkHelper.m_dwCookie = pdwCookie;
            sinkHelper.m_BeamCurrentChangedDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Detaches the first sink whose beam-current delegate equals handler and stops searching.
    /// Sinks registered for the other readouts have a null field here and are passed over. If
    /// nothing matches, or no handler was ever added, the call has no effect.
    /// </summary>
    public void remove_BeamCurrentChanged(IFieldEmissionGunReadoutsEvents_BeamCurrentChangedEventHandler handler)
    {
        try
        {
            System.Threading.Monitor.Enter(this);
            if (m_aEventSinkHelpers != null)
            {
                // Captured before RemoveAt. count > 1 means other sinks remain, so the loop breaks
                // right after the unadvise. Example: 2 sinks, the match at index 0 is removed, 1
                // stays and the connection point stays open.
                int count = m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    while (true)
                    {
                        IFieldEmissionGunReadoutsEvents_SinkHelper sinkHelper = (IFieldEmissionGunReadoutsEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_BeamCurrentChangedDelegate != null && sinkHelper.m_BeamCurrentChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count > 1)
                            {
                                break;
                            }
                            // Only a list of exactly one sink reaches here; the connection point
                            // is released and both fields are reset so the next add looks it up
                            // again.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // With count 1, index becomes 1 and the loop exits, so the cleared list is
                        // never indexed.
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

    public void add_EmissionCurrentChanged(IFieldEmissionGunReadoutsEvents_EmissionCurrentChangedEventHandler handler)
    {
        try
        {
            System.Threading.Monitor.Enter(this);
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            IFieldEmissionGunReadoutsEvents_SinkHelper sinkHelper = new IFieldEmissionGunReadoutsEvents_SinkHelper();
            int pdwCookie = 0;
            m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
            sinkHelper.m_dwCookie = pdwCookie;
            sinkHelper.m_EmissionCurrentChangedDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    public void remove_EmissionCurrentChanged(IFieldEmissionGunReadoutsEvents_EmissionCurrentChangedEventHandler handler)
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
                        IFieldEmissionGunReadoutsEvents_SinkHelper sinkHelper = (IFieldEmissionGunReadoutsEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Matching uses Delegate.Equals, so an equivalent delegate (same method
                        // and target) removes the subscription, not only the identical instance.
                        if (sinkHelper.m_EmissionCurrentChangedDelegate != null && sinkHelper.m_EmissionCurrentChangedDelegate.Equals(handler))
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

    public void add_TemperatureChanged(IFieldEmissionGunReadoutsEvents_TemperatureChangedEventHandler handler)
    {
        try
        {
            System.Threading.Monitor.Enter(this);
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            IFieldEmissionGunReadoutsEvents_SinkHelper sinkHelper = new IFieldEmissionGunReadoutsEvents_SinkHelper();
            int pdwCookie = 0;
            m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
            sinkHelper.m_dwCookie = pdwCookie;
            sinkHelper.m_TemperatureChangedDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    public void remove_TemperatureChanged(IFieldEmissionGunReadoutsEvents_TemperatureChangedEventHandler handler)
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
                        IFieldEmissionGunReadoutsEvents_SinkHelper sinkHelper = (IFieldEmissionGunReadoutsEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_TemperatureChangedDelegate != null && sinkHelper.m_TemperatureChangedDelegate.Equals(handler))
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

    public IFieldEmissionGunReadoutsEvents_EventProvider(object container)
    {
        // The cast throws InvalidCastException if container is not an IConnectionPointContainer;
        // no COM call happens until the first add.
        m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, trackResurrection: false);
    }

    public void Dispose()
    {
        lock (this)
        {
            // Repeated Dispose is a no-op because m_ConnectionPoint is already null.
            if (m_ConnectionPoint != null)
            {
                // Unadvises every sink that is still registered before releasing the connection
                // point.
                foreach (IFieldEmissionGunReadoutsEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        GC.SuppressFinalize(this);
    }
}
