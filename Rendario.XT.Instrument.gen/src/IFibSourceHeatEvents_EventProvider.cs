/*
 * Connects .NET handlers to a COM object's HeatAlert callback, which carries an int value. The
 * connection point is found lazily through the wrapped IConnectionPointContainer. Each add advises
 * a new sink helper and records it with its cookie in a list. Remove unadvises the first helper
 * whose delegate equals the given handler. Emptying the list, or calling Dispose, releases the
 * connection point and nulls the list, so the next add has to call Init again.
 */
namespace Rendario.XT.Instrument.gen;

using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;


/// <summary>
/// FHidden keeps this class out of type library browsing, and ClassInterfaceType.None exposes only
/// the event interface to COM.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FHidden)]
[ClassInterface(ClassInterfaceType.None)]
public sealed class IFibSourceHeatEvents_SinkHelper : IFibSourceHeatEvents
{
    /// <summary>
    /// Target for HeatAlert; it is null until the provider assigns it after a successful Advise.
    /// </summary>
    public IFibSourceHeatEvents_HeatAlertEventHandler
        m_HeatAlertDelegate;

    /// <summary>
    /// Cookie from Advise that identifies this sink when it is unadvised.
    /// </summary>
    public int m_dwCookie;

    /// <summary>
    /// Forwards the int value unchanged; it is a no-op while no handler is set.
    /// </summary>
    public void HeatAlert(int value)
    {
        if (m_HeatAlertDelegate != null)
            m_HeatAlertDelegate(value);
    }

    internal IFibSourceHeatEvents_SinkHelper()
    {
        m_dwCookie = 0;
        m_HeatAlertDelegate = null;
    }
}


internal sealed partial class IFibSourceHeatEvents_EventProvider : IFibSourceHeatEvents_Event, IDisposable
{
    IConnectionPointContainer m_ConnectionPointContainer;

    System.Collections.ArrayList m_aEventSinkHelpers;

    IConnectionPoint m_ConnectionPoint;

    private void Init()
    {
        IConnectionPoint tmp = null;
        // Interface ID of the event interface whose connection point is requested.
        Guid g = new System.Guid(new byte[] { 0x5c, 0xcf, 0xd8, 0xc1, 0x49, 0x33, 0x6d, 0x4e, 0x96, 0x9e, 0xac, 0x1a, 0xfc, 0x1d, 0xec, 0x74 });
        m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
        m_ConnectionPoint = tmp;
        m_aEventSinkHelpers = new System.Collections.ArrayList();
        // By now, m_ConnectionPoint has been initialized
    }
    public void add_HeatAlert(IFibSourceHeatEvents_HeatAlertEventHandler handler)
    {
        System.Threading.Monitor.Enter(this);
        try
        {
            // A null connection point means either that nothing was added yet or that everything
            // was removed or disposed, so it is looked up again.
            if (m_ConnectionPoint == null)
                Init();

            // By now, m_ConnectionPoint has been initialized
            IFibSourceHeatEvents_SinkHelper helper = new IFibSourceHeatEvents_SinkHelper();

            int cookie = 0;
            // If Advise throws, the helper is never added to the list, and finally still releases
            // the lock.
            m_ConnectionPoint.Advise(helper, out cookie);
            helper.m_dwCookie = cookie;
            helper.m_HeatAlertDelegate = handler;
            m_aEventSinkHelpers.Add(helper);

        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    public void remove_HeatAlert(IFibSourceHeatEvents_HeatAlertEventHandler handler)
    {
        System.Threading.Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {

                int i, count = m_aEventSinkHelpers.Count;
                for (i = 0; i < count; i++)
                {
                    IFibSourceHeatEvents_SinkHelper helper =
                        (IFibSourceHeatEvents_SinkHelper)m_aEventSinkHelpers[i];

                    // Match is by delegate equality; a handler added twice needs two removals
                    // before both helpers are gone.
                    if (helper.m_HeatAlertDelegate != null && helper.m_HeatAlertDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // count holds the size before RemoveAt, so when the only helper is removed
                        // (count 1), the connection point is released. After that, removals do
                        // nothing until an add runs Init again.
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break; // out of the for loop
                    }
                }
            }
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    public IFibSourceHeatEvents_EventProvider(Object inObj)
    {
        // Stores the object only; the cast throws if it does not implement
        // IConnectionPointContainer.
        m_ConnectionPointContainer = (IConnectionPointContainer)inObj;
    }
    public void Dispose()
    {
        lock (this)
        {
            // A null point means nothing is advised, so Dispose has no work and can be called more
            // than once.
            if (m_ConnectionPoint != null)
            {
                foreach (IFibSourceHeatEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        System.GC.SuppressFinalize(this);
    }
}
