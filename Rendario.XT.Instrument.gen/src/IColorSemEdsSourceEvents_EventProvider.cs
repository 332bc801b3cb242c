/*
 * Lets .NET code subscribe to the StateChanged callback of a COM object through the object's
 * connection point. The provider wraps the object as an IConnectionPointContainer and does not
 * look up the connection point until the first handler is added. Each added handler gets its own
 * sink helper, which is advised and then kept in a list together with its cookie. Removal finds a
 * helper by delegate equality and unadvises it. When the last helper goes, or on Dispose, the
 * connection point is released and both fields are reset, so a later add starts over through Init.
 */
namespace Rendario.XT.Instrument.gen;

using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;


/// <summary>
/// Hidden from type library browsers; with ClassInterfaceType.None, COM callers see only the event
/// interface this class implements.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FHidden)]
[ClassInterface(ClassInterfaceType.None)]
public sealed class IColorSemEdsSourceEvents_SinkHelper : IColorSemEdsSourceEvents
{
    /// <summary>
    /// Handler invoked by StateChanged; it stays null until the provider assigns it, which happens
    /// after Advise has returned.
    /// </summary>
    public IColorSemEdsSourceEvents_StateChangedEventHandler
        m_StateChangedDelegate;

    /// <summary>
    /// Cookie that Advise hands back for this helper; Unadvise needs it to detach exactly this sink
    /// and no other.
    /// </summary>
    public int m_dwCookie;

    /// <summary>
    /// The COM source calls this when the event fires; while no delegate is assigned, the call does
    /// nothing.
    /// </summary>
    public void StateChanged()
    {
        if (m_StateChangedDelegate != null)
            m_StateChangedDelegate();
    }

    internal IColorSemEdsSourceEvents_SinkHelper()
    {
        m_dwCookie = 0;
        m_StateChangedDelegate = null;
    }
}


internal sealed partial class IColorSemEdsSourceEvents_EventProvider : IColorSemEdsSourceEvents_Event, IDisposable
{
    IConnectionPointContainer m_ConnectionPointContainer;

    System.Collections.ArrayList m_aEventSinkHelpers;

    IConnectionPoint m_ConnectionPoint;

    private void Init()
    {
        IConnectionPoint tmp = null;
        // Interface ID of the event interface whose connection point is requested from the
        // container.
        Guid g = new System.Guid(new byte[] { 0x87, 0x7f, 0x5c, 0xf6, 0xb1, 0x5e, 0x6f, 0x44, 0x94, 0xa3, 0xed, 0x0c, 0x0c, 0xbd, 0x8c, 0xb5 });
        m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
        m_ConnectionPoint = tmp;
        // A new, empty list is made each time Init runs, and Init runs only while
        // m_ConnectionPoint is null.
        m_aEventSinkHelpers = new System.Collections.ArrayList();
        // By now, m_ConnectionPoint has been initialized
    }
    public void add_StateChanged(IColorSemEdsSourceEvents_StateChangedEventHandler handler)
    {
        System.Threading.Monitor.Enter(this);
        try
        {
            // Runs on the first add, and again on the first add after the last removal or Dispose
            // has released the point.
            if (m_ConnectionPoint == null)
                Init();

            // By now, m_ConnectionPoint has been initialized
            IColorSemEdsSourceEvents_SinkHelper helper = new IColorSemEdsSourceEvents_SinkHelper();

            int cookie = 0;
            // The delegate is attached only after Advise returns, so a callback that arrives in
            // between is dropped by the null check in StateChanged.
            m_ConnectionPoint.Advise(helper, out cookie);
            helper.m_dwCookie = cookie;
            helper.m_StateChangedDelegate = handler;
            m_aEventSinkHelpers.Add(helper);

        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    public void remove_StateChanged(IColorSemEdsSourceEvents_StateChangedEventHandler handler)
    {
        System.Threading.Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {

                int i, count = m_aEventSinkHelpers.Count;
                for (i = 0; i < count; i++)
                {
                    IColorSemEdsSourceEvents_SinkHelper helper =
                        (IColorSemEdsSourceEvents_SinkHelper)m_aEventSinkHelpers[i];

                    // Delegate equality compares target and method, so a handler added twice has
                    // two helpers, and one removal drops only the first of them.
                    if (helper.m_StateChangedDelegate != null && helper.m_StateChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // count was read before RemoveAt, so 1 here means the list is now empty.
                        // Example: add one handler, then remove it; the point is released, both
                        // fields become null, and further removes do nothing until the next add.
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

    public IColorSemEdsSourceEvents_EventProvider(Object inObj)
    {
        // The cast throws if inObj is not a connection point container.
        m_ConnectionPointContainer = (IConnectionPointContainer)inObj;
    }
    public void Dispose()
    {
        lock (this)
        {
            if (m_ConnectionPoint != null)
            {
                // Every remaining helper is unadvised by its cookie before the shared connection
                // point is released.
                foreach (IColorSemEdsSourceEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        System.GC.SuppressFinalize(this);
    }
}
