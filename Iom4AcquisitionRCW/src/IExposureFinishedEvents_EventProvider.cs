/*
 * Turns the COM exposure-finished notification, which carries no arguments, into calls on .NET
 * delegates. The provider connects to the container's connection point only when the first handler
 * arrives. It pairs each handler with its own Advised sink helper and its cookie. Remove detaches
 * one helper and drops the connection along with the last one; Dispose detaches whatever remains.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Iom4AcquisitionRCW;

[TypeLibType(TypeLibTypeFlags.FHidden)]
[ClassInterface(ClassInterfaceType.None)]
public sealed class IExposureFinishedEvents_SinkHelper : IExposureFinishedEvents
{
    /// <summary>
    /// Parameterless handler; the sink invokes it once per ExposureFinished callback.
    /// </summary>
    public IExposureFinishedEvents_ExposureFinishedEventHandler m_ExposureFinishedDelegate;

    public int m_dwCookie;

    /// <summary>
    /// Guards against the window between Advise and the delegate assignment in the provider.
    /// </summary>
    public void ExposureFinished()
    {
        if (m_ExposureFinishedDelegate != null)
        {
            m_ExposureFinishedDelegate();
        }
    }

    internal IExposureFinishedEvents_SinkHelper()
    {
        m_dwCookie = 0;
        m_ExposureFinishedDelegate = null;
    }
}

internal sealed partial class IExposureFinishedEvents_EventProvider :
    IExposureFinishedEvents_Event, IDisposable
{
    private WeakReference m_wkConnectionPointContainer;

    /// <summary>
    /// Holds one entry per successful add, in the order added; it is null whenever
    /// m_ConnectionPoint is null.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;

    private IConnectionPoint m_ConnectionPoint;

    private void Init()
    {
        IConnectionPoint ppCP = null;
        // Identifies the outgoing interface passed to FindConnectionPoint.
        Guid riid = new(new byte[] { 208, 247, 183, 208, 9, 126, 151, 75, 177, 243, 196, 120, 107, 15, 2, 208 });
        ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
        m_ConnectionPoint = ppCP;
        m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    public void add_ExposureFinished(IExposureFinishedEvents_ExposureFinishedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            // Lazy connection: the first add, or the first add after a full teardown, runs Init.
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            IExposureFinishedEvents_SinkHelper sinkHelper = new IExposureFinishedEvents_SinkHelper();
            int pdwCookie = 0;
            m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
            sinkHelper.m_dwCookie = pdwCookie;
            sinkHelper.m_ExposureFinishedDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_ExposureFinished(IExposureFinishedEvents_ExposureFinishedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {
                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    IExposureFinishedEvents_SinkHelper sinkHelper = (IExposureFinishedEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Matches by delegate equality; a handler that was never added leaves the list
                    // and the connection as they were.
                    if (sinkHelper.m_ExposureFinishedDelegate != null &&
                        sinkHelper.m_ExposureFinishedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // count holds the size before RemoveAt. With three helpers it is 3, so
                        // only this helper is detached and the connection stays.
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

    public IExposureFinishedEvents_EventProvider(object container)
    {
        m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, trackResurrection: false);
    }

    /// <summary>
    /// lock(this) takes the same monitor as Monitor.Enter(this) in add and remove, so teardown
    /// cannot interleave with them.
    /// </summary>
    public void Dispose()
    {
        lock (this)
        {
            if (m_ConnectionPoint != null)
            {
                foreach (IExposureFinishedEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        GC.SuppressFinalize(this);
    }
}
