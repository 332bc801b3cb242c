/*
 * Turns the flashing callbacks of a COM object into .NET add/remove accessors by attaching sink
 * objects to the object's connection point. The first add looks up the connection point. Each add
 * then creates a fresh sink, advises it, records its cookie and keeps it in a shared list. Each
 * remove unadvises one matching sink, and once the last sink is gone the connection point is
 * released so a later add looks it up again. All accessors and Dispose lock on the instance
 * itself.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IomGunRCW;

internal sealed partial class IFieldEmissionGunFlashingEvents_EventProvider : IFieldEmissionGunFlashingEvents_Event, IDisposable
{
    /// <summary>
    /// Weak, so the provider does not keep the COM container alive; Init dereferences Target, so
    /// the container must still be reachable at the first add.
    /// </summary>
    private WeakReference m_wkConnectionPointContainer;

    /// <summary>
    /// Every sink advised on m_ConnectionPoint, for all three events together, in subscription
    /// order; null until the first add and again after the last sink is removed.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;

    /// <summary>
    /// Set and cleared together with m_aEventSinkHelpers; the add accessors treat null as the
    /// signal to run Init.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Asks the container for the connection point with the interface ID built below and starts an
    /// empty sink list, so both fields become non-null together.
    /// </summary>
    private void Init()
    {
        IConnectionPoint ppCP = null;
        Guid riid = new Guid(new byte[16]
        {
            235, 211, 250, 239, 78, 116, 96, 67, 143, 207,
            190, 9, 176, 177, 85, 175
        });
        ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
        m_ConnectionPoint = ppCP;
        m_aEventSinkHelpers = new ArrayList();
    }

    public void add_AdvisedFlashingChanged(IFieldEmissionGunFlashingEvents_AdvisedFlashingChangedEventHandler handler)
    {
        try
        {
            System.Threading.Monitor.Enter(this);
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            // One sink per handler: only the delegate field for this event is set, so this sink
            // ignores the other two flashing callbacks.
            IFieldEmissionGunFlashingEvents_SinkHelper sinkHelper = new IFieldEmissionGunFlashingEvents_SinkHelper();
            int pdwCookie = 0;
            // Advise runs before the sink is stored; if it throws, nothing is added to the list
            // and finally still releases the lock.
            m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
            sinkHelper.m_dwCookie = pdwCookie;
            sinkHelper.m_AdvisedFlashingChangedDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Removes one subscription, the first sink whose delegate for this event equals handler. Sinks
    /// for other events are skipped because their field for this event is null. A handler that was
    /// never added, or a call before any add, changes nothing.
    /// </summary>
    public void remove_AdvisedFlashingChanged(IFieldEmissionGunFlashingEvents_AdvisedFlashingChangedEventHandler handler)
    {
        try
        {
            System.Threading.Monitor.Enter(this);
            if (m_aEventSinkHelpers != null)
            {
                // count is read before removal and decides whether the removed sink was the last
                // one. Example: with 3 sinks, removing the match breaks out and keeps the
                // connection point for the 2 left; with 1 sink, count is 1 and the connection
                // point is released.
                int count = m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    while (true)
                    {
                        IFieldEmissionGunFlashingEvents_SinkHelper sinkHelper = (IFieldEmissionGunFlashingEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Delegate.Equals compares method and target, so a new delegate built from
                        // the same method on the same object still matches.
                        if (sinkHelper.m_AdvisedFlashingChangedDelegate != null && sinkHelper.m_AdvisedFlashingChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count > 1)
                            {
                                break;
                            }
                            // Reached only when the list held exactly one sink; the next add then
                            // runs Init again.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // After a release, index becomes 1, which equals count, so the loop ends
                        // without touching the now-null list.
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

    public void add_HighTemperatureFlashingCountChanged(IFieldEmissionGunFlashingEvents_HighTemperatureFlashingCountChangedEventHandler handler)
    {
        try
        {
            System.Threading.Monitor.Enter(this);
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            IFieldEmissionGunFlashingEvents_SinkHelper sinkHelper = new IFieldEmissionGunFlashingEvents_SinkHelper();
            int pdwCookie = 0;
            m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
            sinkHelper.m_dwCookie = pdwCookie;
            sinkHelper.m_HighTemperatureFlashingCountChangedDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    public void remove_HighTemperatureFlashingCountChanged(IFieldEmissionGunFlashingEvents_HighTemperatureFlashingCountChangedEventHandler handler)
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
                        IFieldEmissionGunFlashingEvents_SinkHelper sinkHelper = (IFieldEmissionGunFlashingEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_HighTemperatureFlashingCountChangedDelegate != null && sinkHelper.m_HighTemperatureFlashingCountChangedDelegate.Equals(handler))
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

    public void add_FlashingCompleted(IFieldEmissionGunFlashingEvents_FlashingCompletedEventHandler handler)
    {
        try
        {
            System.Threading.Monitor.Enter(this);
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            IFieldEmissionGunFlashingEvents_SinkHelper sinkHelper = new IFieldEmissionGunFlashingEvents_SinkHelper();
            int pdwCookie = 0;
            m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
            sinkHelper.m_dwCookie = pdwCookie;
            sinkHelper.m_FlashingCompletedDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    public void remove_FlashingCompleted(IFieldEmissionGunFlashingEvents_FlashingCompletedEventHandler handler)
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
                        IFieldEmissionGunFlashingEvents_SinkHelper sinkHelper = (IFieldEmissionGunFlashingEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_FlashingCompletedDelegate != null && sinkHelper.m_FlashingCompletedDelegate.Equals(handler))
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

    public IFieldEmissionGunFlashingEvents_EventProvider(object container)
    {
        m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, trackResurrection: false);
    }

    public void Dispose()
    {
        lock (this)
        {
            // A second Dispose finds m_ConnectionPoint null and does nothing.
            if (m_ConnectionPoint != null)
            {
                // Each remaining sink is unadvised with its stored cookie before the connection
                // point is released, so the COM source stops calling these sinks.
                foreach (IFieldEmissionGunFlashingEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        GC.SuppressFinalize(this);
    }
}
