/*
 * Carries root storage path changes, as strings, from a COM event source to .NET delegates. On the
 * first add, the provider resolves the connection point through a weakly referenced container and
 * starts a helper list. Each handler then gets a sink helper, an Advise call and a stored cookie.
 * remove and Dispose Unadvise by those cookies, and whichever one ends the connection releases it
 * and resets both fields.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Iom4AcquisitionRCW;

[TypeLibType(TypeLibTypeFlags.FHidden)]
[ClassInterface(ClassInterfaceType.None)]
public sealed class IStorageInformationEvents_SinkHelper : IStorageInformationEvents
{
    /// <summary>
    /// Target of forwarded callbacks; it stays null until the provider sets it after Advise.
    /// </summary>
    public IStorageInformationEvents_RootStoragePathChangedEventHandler m_RootStoragePathChangedDelegate;

    public int m_dwCookie;

    /// <summary>
    /// The path string is passed on as received; the null check skips callbacks that come before
    /// the delegate assignment.
    /// </summary>
    public void RootStoragePathChanged(string rootStoragePath)
    {
        if (m_RootStoragePathChangedDelegate != null)
        {
            m_RootStoragePathChangedDelegate(rootStoragePath);
        }
    }

    internal IStorageInformationEvents_SinkHelper()
    {
        m_dwCookie = 0;
        m_RootStoragePathChangedDelegate = null;
    }
}

internal sealed partial class IStorageInformationEvents_EventProvider :
    IStorageInformationEvents_Event, IDisposable
{
    /// <summary>
    /// Held weakly; Init dereferences Target, so it expects the container to still be alive at that
    /// moment.
    /// </summary>
    private WeakReference m_wkConnectionPointContainer;

    private System.Collections.ArrayList m_aEventSinkHelpers;

    private IConnectionPoint m_ConnectionPoint;

    private void Init()
    {
        IConnectionPoint ppCP = null;
        Guid riid = new(new byte[] { 210, 98, 63, 145, 86, 60, 42, 65, 141, 236, 54, 10, 81, 149, 103, 106 });
        ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
        m_ConnectionPoint = ppCP;
        m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    public void add_RootStoragePathChanged(IStorageInformationEvents_RootStoragePathChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            IStorageInformationEvents_SinkHelper sinkHelper = new IStorageInformationEvents_SinkHelper();
            int pdwCookie = 0;
            // Advise returns the cookie that later identifies this registration; each add
            // registers a separate helper, even for a handler already added.
            m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
            sinkHelper.m_dwCookie = pdwCookie;
            sinkHelper.m_RootStoragePathChangedDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_RootStoragePathChanged(IStorageInformationEvents_RootStoragePathChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            // Null before any add or after a full teardown, in which case removing does nothing.
            if (m_aEventSinkHelpers != null)
            {
                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    IStorageInformationEvents_SinkHelper sinkHelper = (IStorageInformationEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (sinkHelper.m_RootStoragePathChangedDelegate != null &&
                        sinkHelper.m_RootStoragePathChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // A single helper gives count 1: it is removed and Unadvised, and then the
                        // connection point itself is released.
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

    public IStorageInformationEvents_EventProvider(object container)
    {
        m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, trackResurrection: false);
    }

    public void Dispose()
    {
        // Same monitor as add and remove; nothing is done if the provider never connected or has
        // already torn down.
        lock (this)
        {
            if (m_ConnectionPoint != null)
            {
                foreach (IStorageInformationEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        // Outside the lock; tells the runtime this instance needs no finalization.
        GC.SuppressFinalize(this);
    }
}
