/*
 * Bridges a COM connection point to .NET delegates for the acquisition state event. The provider
 * keeps only a weak reference to the COM container. On the first add, it asks the container for
 * the connection point and starts a list of sink helpers. Each handler gets its own helper,
 * registered by Advise, and that helper's cookie lets remove or Dispose Unadvise it later. When
 * the last helper goes, the connection point is released and the fields reset, so a later add
 * connects afresh.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Iom4AcquisitionRCW;

[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class IAcquisitionControlEvents_SinkHelper : IAcquisitionControlEvents
{
    public IAcquisitionControlEvents_AcquisitionStateChangedEventHandler m_AcquisitionStateChangedDelegate;

    /// <summary>
    /// Cookie returned by Advise; remove and Dispose pass it to Unadvise to detach this helper.
    /// </summary>
    public int m_dwCookie;

    /// <summary>
    /// The null check covers a callback that arrives after Advise but before the provider stores
    /// the delegate.
    /// </summary>
    public void AcquisitionStateChanged(AcquisitionState newState)
    {
        if (m_AcquisitionStateChangedDelegate != null)
        {
            m_AcquisitionStateChangedDelegate(newState);
        }
    }

    internal IAcquisitionControlEvents_SinkHelper()
    {
        m_dwCookie = 0;
        m_AcquisitionStateChangedDelegate = null;
    }
}

internal sealed partial class IAcquisitionControlEvents_EventProvider :
    IAcquisitionControlEvents_Event, IDisposable
{
    private WeakReference m_wkConnectionPointContainer;

    private System.Collections.ArrayList m_aEventSinkHelpers;

    /// <summary>
    /// Null before the first add and after the last remove or Dispose; add treats null as the cue
    /// to run Init.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;

    private void Init()
    {
        IConnectionPoint ppCP = null;
        Guid riid = new(new byte[] { 181, 203, 43, 230, 162, 112, 224, 78, 142, 26, 16, 206, 238, 180, 42, 193 });
        ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
        m_ConnectionPoint = ppCP;
        m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    public void add_AcquisitionStateChanged(IAcquisitionControlEvents_AcquisitionStateChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            IAcquisitionControlEvents_SinkHelper sinkHelper = new IAcquisitionControlEvents_SinkHelper();
            int pdwCookie = 0;
            // If Advise throws, the helper is never listed and the finally block still releases
            // the monitor.
            m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
            sinkHelper.m_dwCookie = pdwCookie;
            sinkHelper.m_AcquisitionStateChangedDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_AcquisitionStateChanged(IAcquisitionControlEvents_AcquisitionStateChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {
                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    IAcquisitionControlEvents_SinkHelper sinkHelper = (IAcquisitionControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Only the first helper whose delegate equals handler goes; an unknown handler is
                    // ignored.
                    if (sinkHelper.m_AcquisitionStateChangedDelegate != null &&
                        sinkHelper.m_AcquisitionStateChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // count was read before RemoveAt, so 1 means the list is now empty. With
                        // handlers A and B, removing A sees 2 and keeps the connection; removing B
                        // then sees 1 and releases it.
                        if (count != 1)
                        {
                            break;
                        }
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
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

    public IAcquisitionControlEvents_EventProvider(object container)
    {
        m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, trackResurrection: false);
    }

    /// <summary>
    /// Shares the monitor with add and remove, since lock(this) uses Monitor; a second call finds
    /// m_ConnectionPoint null and does nothing.
    /// </summary>
    public void Dispose()
    {
        lock (this)
        {
            if (m_ConnectionPoint != null)
            {
                foreach (IAcquisitionControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        GC.SuppressFinalize(this);
    }
}
