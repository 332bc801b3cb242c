/*
 * Delivers dose fraction preview state changes from a COM source to .NET delegates. The provider
 * lazily obtains the connection point from a weakly held container. It then keeps one sink helper
 * per added handler, each Advised separately and remembered by its cookie. add, remove and Dispose
 * all lock the provider itself, so the list and the connection point change under one monitor;
 * once no helper remains, the connection point is released and nulled.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Iom4AcquisitionRCW;

[TypeLibType(TypeLibTypeFlags.FHidden)]
[ClassInterface(ClassInterfaceType.None)]
public sealed class IDoseFractionPreviewEvents_SinkHelper : IDoseFractionPreviewEvents
{
    public IDoseFractionPreviewEvents_PreviewStateChangedEventHandler m_PreviewStateChangedDelegate;

    /// <summary>
    /// Zero until Advise succeeds; afterwards it is the key Unadvise needs to cut this helper's
    /// link.
    /// </summary>
    public int m_dwCookie;

    /// <summary>
    /// Forwards the state unchanged; without a delegate, the callback is simply dropped.
    /// </summary>
    public void PreviewStateChanged(DoseFractionPreviewState state)
    {
        if (m_PreviewStateChangedDelegate != null)
        {
            m_PreviewStateChangedDelegate(state);
        }
    }

    internal IDoseFractionPreviewEvents_SinkHelper()
    {
        m_dwCookie = 0;
        m_PreviewStateChangedDelegate = null;
    }
}

internal sealed partial class IDoseFractionPreviewEvents_EventProvider :
    IDoseFractionPreviewEvents_Event, IDisposable
{
    private WeakReference m_wkConnectionPointContainer;

    private System.Collections.ArrayList m_aEventSinkHelpers;

    private IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Runs only when m_ConnectionPoint is null and overwrites both fields, so the helper list
    /// starts empty alongside each new connection point.
    /// </summary>
    private void Init()
    {
        IConnectionPoint ppCP = null;
        Guid riid = new(new byte[] { 136, 93, 55, 13, 92, 247, 85, 71, 190, 65, 138, 39, 206, 100, 93, 126 });
        ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
        m_ConnectionPoint = ppCP;
        m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    public void add_PreviewStateChanged(IDoseFractionPreviewEvents_PreviewStateChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            IDoseFractionPreviewEvents_SinkHelper sinkHelper = new IDoseFractionPreviewEvents_SinkHelper();
            int pdwCookie = 0;
            // The helper is handed to the source before its delegate is set, which is why the sink
            // checks for null.
            m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
            sinkHelper.m_dwCookie = pdwCookie;
            sinkHelper.m_PreviewStateChangedDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_PreviewStateChanged(IDoseFractionPreviewEvents_PreviewStateChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {
                // Captured before any removal; the loop never runs past this count because it
                // breaks right after the single RemoveAt.
                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    IDoseFractionPreviewEvents_SinkHelper sinkHelper = (IDoseFractionPreviewEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Only the first helper whose delegate equals handler is detached; unknown handlers
                    // change nothing.
                    if (sinkHelper.m_PreviewStateChangedDelegate != null &&
                        sinkHelper.m_PreviewStateChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (count != 1)
                        {
                            break;
                        }
                        // Reached only when the removed helper was the last one; releasing here
                        // and nulling both fields makes the next add call Init again.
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

    public IDoseFractionPreviewEvents_EventProvider(object container)
    {
        // Casting up front means a container without IConnectionPointContainer fails at
        // construction instead of at the first add.
        m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, trackResurrection: false);
    }

    public void Dispose()
    {
        lock (this)
        {
            if (m_ConnectionPoint != null)
            {
                // Each remaining cookie is Unadvised before the release, and the nulled fields
                // make a repeat Dispose a no-op.
                foreach (IDoseFractionPreviewEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        GC.SuppressFinalize(this);
    }
}
