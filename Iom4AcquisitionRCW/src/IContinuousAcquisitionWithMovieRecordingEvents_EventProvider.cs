/*
 * Routes recording-state callbacks from a COM event source to .NET handlers. Adding a handler
 * first connects, on demand, to the container's connection point. It then creates a sink helper,
 * Advises it and records the cookie in a shared list guarded by a monitor on the provider.
 * Removing a handler Unadvises its helper, and the removal that empties the list also releases the
 * connection point; Dispose does the same for every helper still listed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Iom4AcquisitionRCW;

/// <summary>
/// Hidden sink with no class interface; the COM source sees only the event interface it implements.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class IContinuousAcquisitionWithMovieRecordingEvents_SinkHelper : IContinuousAcquisitionWithMovieRecordingEvents
{
    /// <summary>
    /// Set by the provider just after Advise, so it may still be null during the first callbacks.
    /// </summary>
    public IContinuousAcquisitionWithMovieRecordingEvents_RecordingStateChangedEventHandler m_RecordingStateChangedDelegate;

    public int m_dwCookie;

    public void RecordingStateChanged(RecordingState newState)
    {
        if (m_RecordingStateChangedDelegate != null)
        {
            m_RecordingStateChangedDelegate(newState);
        }
    }

    internal IContinuousAcquisitionWithMovieRecordingEvents_SinkHelper()
    {
        m_dwCookie = 0;
        m_RecordingStateChangedDelegate = null;
    }
}

internal sealed partial class IContinuousAcquisitionWithMovieRecordingEvents_EventProvider :
    IContinuousAcquisitionWithMovieRecordingEvents_Event, IDisposable
{
    /// <summary>
    /// A weak reference, so this provider does not keep the COM container reachable on its own.
    /// </summary>
    private WeakReference m_wkConnectionPointContainer;

    private System.Collections.ArrayList m_aEventSinkHelpers;

    private IConnectionPoint m_ConnectionPoint;

    private void Init()
    {
        IConnectionPoint ppCP = null;
        // Identifies the outgoing event interface whose connection point Init requests from the
        // container.
        Guid riid = new(new byte[] { 86, 18, 247, 216, 244, 221, 15, 79, 179, 38, 87, 89, 239, 240, 183, 35 });
        ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
        m_ConnectionPoint = ppCP;
        m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    public void add_RecordingStateChanged(IContinuousAcquisitionWithMovieRecordingEvents_RecordingStateChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            IContinuousAcquisitionWithMovieRecordingEvents_SinkHelper sinkHelper = new IContinuousAcquisitionWithMovieRecordingEvents_SinkHelper();
            int pdwCookie = 0;
            // Each call makes a new helper and a new registration, even for a handler already
            // added, so adding the same handler twice yields two calls per event.
            m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
            sinkHelper.m_dwCookie = pdwCookie;
            sinkHelper.m_RecordingStateChangedDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_RecordingStateChanged(IContinuousAcquisitionWithMovieRecordingEvents_RecordingStateChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {
                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    IContinuousAcquisitionWithMovieRecordingEvents_SinkHelper sinkHelper = (IContinuousAcquisitionWithMovieRecordingEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Delegate equality picks the first matching helper, and the loop stops after
                    // one removal, so a handler added twice must be removed twice.
                    if (sinkHelper.m_RecordingStateChangedDelegate != null &&
                        sinkHelper.m_RecordingStateChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // A count of 1, taken before RemoveAt, means this was the last helper. The
                        // connection point is then released and both fields nulled, so the next
                        // add runs Init again.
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

    public IContinuousAcquisitionWithMovieRecordingEvents_EventProvider(object container)
    {
        m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, trackResurrection: false);
    }

    public void Dispose()
    {
        lock (this)
        {
            if (m_ConnectionPoint != null)
            {
                foreach (IContinuousAcquisitionWithMovieRecordingEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        // Runs after the lock is left and tells the runtime not to finalize this instance.
        GC.SuppressFinalize(this);
    }
}
