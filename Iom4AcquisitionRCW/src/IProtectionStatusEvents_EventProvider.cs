/*
 * Passes protection status changes, as ProtectionStatusInfo values, from a COM event source to
 * .NET handlers. A weakly held container supplies the connection point on the first add. Every
 * handler is then wrapped in a sink helper, Advised, and kept with its cookie in a list that add,
 * remove and Dispose share under one monitor. Emptying the list through remove, or calling
 * Dispose, releases the connection point.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Iom4AcquisitionRCW;

[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class IProtectionStatusEvents_SinkHelper : IProtectionStatusEvents
{
    public IProtectionStatusEvents_ProtectionChangedEventHandler m_ProtectionChangedDelegate;

    /// <summary>
    /// Identifies this helper's registration with the source; remove and Dispose read it in order
    /// to Unadvise.
    /// </summary>
    public int m_dwCookie;

    /// <summary>
    /// info is handed straight to the delegate, if one has been set yet.
    /// </summary>
    public void ProtectionChanged(ProtectionStatusInfo info)
    {
        if (m_ProtectionChangedDelegate != null)
        {
            m_ProtectionChangedDelegate(info);
        }
    }

    internal IProtectionStatusEvents_SinkHelper()
    {
        m_dwCookie = 0;
        m_ProtectionChangedDelegate = null;
    }
}

internal sealed partial class IProtectionStatusEvents_EventProvider :
    IProtectionStatusEvents_Event, IDisposable
{
    private WeakReference m_wkConnectionPointContainer;

    private System.Collections.ArrayList m_aEventSinkHelpers;

    /// <summary>
    /// Its null state doubles as the "not connected" flag that add checks before calling Init.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;

    private void Init()
    {
        IConnectionPoint ppCP = null;
        Guid riid = new(new byte[] { 11, 94, 46, 46, 102, 183, 107, 78, 174, 171, 193, 240, 63, 31, 136, 19 });
        ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
        // Assigned only after FindConnectionPoint returns, so a failure there leaves the provider
        // unconnected and the next add tries again.
        m_ConnectionPoint = ppCP;
        m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    public void add_ProtectionChanged(IProtectionStatusEvents_ProtectionChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            IProtectionStatusEvents_SinkHelper sinkHelper = new IProtectionStatusEvents_SinkHelper();
            int pdwCookie = 0;
            // Registration happens under the monitor, so a concurrent remove or Dispose cannot see
            // the helper before it is listed.
            m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
            sinkHelper.m_dwCookie = pdwCookie;
            sinkHelper.m_ProtectionChangedDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_ProtectionChanged(IProtectionStatusEvents_ProtectionChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {
                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    IProtectionStatusEvents_SinkHelper sinkHelper = (IProtectionStatusEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // The first equal delegate wins and the loop ends after that one removal, so
                    // two adds of the same handler need two removes.
                    if (sinkHelper.m_ProtectionChangedDelegate != null &&
                        sinkHelper.m_ProtectionChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (count != 1)
                        {
                            break;
                        }
                        // With the last helper gone, the connection point reference is released
                        // and both fields nulled, so a later add rebuilds them.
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

    public IProtectionStatusEvents_EventProvider(object container)
    {
        // Short weak reference, so the container can be collected while this provider lives.
        m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, trackResurrection: false);
    }

    public void Dispose()
    {
        lock (this)
        {
            if (m_ConnectionPoint != null)
            {
                foreach (IProtectionStatusEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        GC.SuppressFinalize(this);
    }
}
