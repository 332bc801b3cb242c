/*
 * Forwards external control state changes from a COM event source to .NET handlers. The event
 * provider finds its connection point through a weakly held container only once a handler is
 * added. After that, it keeps an Advised sink helper per handler along with its cookie. The list
 * and connection point are shared by add, remove and Dispose, each of which locks the provider;
 * removing the last helper, or calling Dispose, Unadvises and releases everything.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Iom4AcquisitionRCW;

/// <summary>
/// Kept out of type library listings and given no class interface, so COM reaches it only through
/// the event interface.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FHidden)]
[ClassInterface(ClassInterfaceType.None)]
public sealed class ISwitchExternalControlEvents_SinkHelper : ISwitchExternalControlEvents
{
    public ISwitchExternalControlEvents_ExternalControlStateChangedEventHandler m_ExternalControlStateChangedDelegate;

    public int m_dwCookie;

    /// <summary>
    /// Runs on each callback from the source; a helper whose delegate is not yet set ignores it.
    /// </summary>
    public void ExternalControlStateChanged(ExternalControlState newState)
    {
        if (m_ExternalControlStateChangedDelegate != null)
        {
            m_ExternalControlStateChangedDelegate(newState);
        }
    }

    internal ISwitchExternalControlEvents_SinkHelper()
    {
        m_dwCookie = 0;
        m_ExternalControlStateChangedDelegate = null;
    }
}

internal sealed partial class ISwitchExternalControlEvents_EventProvider :
    ISwitchExternalControlEvents_Event, IDisposable
{
    /// <summary>
    /// Weak, so that the provider does not by itself keep the COM container alive.
    /// </summary>
    private WeakReference m_wkConnectionPointContainer;

    /// <summary>
    /// Untyped list of sink helpers; remove and Dispose cast each entry back.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;

    private IConnectionPoint m_ConnectionPoint;

    private void Init()
    {
        IConnectionPoint ppCP = null;
        Guid riid = new(new byte[] { 238, 9, 190, 159, 38, 246, 68, 70, 154, 146, 59, 129, 37, 135, 184, 228 });
        ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
        m_ConnectionPoint = ppCP;
        m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    public void add_ExternalControlStateChanged(ISwitchExternalControlEvents_ExternalControlStateChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            // Init runs here on the first add, and again after any teardown has nulled the
            // connection point.
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            ISwitchExternalControlEvents_SinkHelper sinkHelper = new ISwitchExternalControlEvents_SinkHelper();
            int pdwCookie = 0;
            m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
            sinkHelper.m_dwCookie = pdwCookie;
            // Stored after Advise; a callback arriving in between reaches the sink's null check.
            sinkHelper.m_ExternalControlStateChangedDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_ExternalControlStateChanged(ISwitchExternalControlEvents_ExternalControlStateChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {
                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    ISwitchExternalControlEvents_SinkHelper sinkHelper = (ISwitchExternalControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Only one helper is detached per call, even when the same handler was added
                    // more than once.
                    if (sinkHelper.m_ExternalControlStateChangedDelegate != null &&
                        sinkHelper.m_ExternalControlStateChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // Checks the pre-removal count: a value of 1 means no helpers remain, so
                        // the connection is released too.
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

    public ISwitchExternalControlEvents_EventProvider(object container)
    {
        m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, trackResurrection: false);
    }

    public void Dispose()
    {
        lock (this)
        {
            if (m_ConnectionPoint != null)
            {
                // Unadvises helpers in the order they were added, before the connection point
                // reference is released.
                foreach (ISwitchExternalControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        GC.SuppressFinalize(this);
    }
}
