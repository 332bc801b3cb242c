/*
 * Routes two COM callbacks, OnValueChanged and OnAccessibleChanged, to .NET delegates through one
 * connection point and one shared list of sink helpers. The connection point is found through the
 * wrapped IConnectionPointContainer on the first add of either event. Each add, of either kind,
 * creates a separate helper with only that event's delegate set and advises it. A callback
 * therefore reaches every helper, and only the helpers holding a delegate for that event invoke
 * it. Because both events share the list, its size decides when the connection point is released,
 * whichever event the last helper belongs to.
 */
namespace Rendario.XT.Instrument.gen;

using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

internal sealed partial class IParameterPositionEvents_EventProvider : IParameterPositionEvents_Event, IDisposable
{
    IConnectionPointContainer m_ConnectionPointContainer;

    System.Collections.ArrayList m_aEventSinkHelpers;

    IConnectionPoint m_ConnectionPoint;

    private void Init()
    {
        IConnectionPoint tmp = null;
        // Interface ID of the event interface whose connection point is requested.
        Guid g = new System.Guid(new byte[] { 0x8d, 0xa9, 0x51, 0x70, 0xa2, 0x6e, 0x02, 0x47, 0x9e, 0xcf, 0xeb, 0x2b, 0xee, 0x51, 0x3c, 0x02 });
        m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
        m_ConnectionPoint = tmp;
        // Each Init run starts a new, empty list shared by both events.
        m_aEventSinkHelpers = new System.Collections.ArrayList();
        // By now, m_ConnectionPoint has been initialized
    }
    public void add_OnValueChanged(IParameterPositionEvents_OnValueChangedEventHandler handler)
    {
        System.Threading.Monitor.Enter(this);
        try
        {
            // Either event's add can trigger the lookup; the other event then reuses the same
            // connection point.
            if (m_ConnectionPoint == null)
                Init();

            // By now, m_ConnectionPoint has been initialized
            IParameterPositionEvents_SinkHelper helper = new IParameterPositionEvents_SinkHelper();

            int cookie = 0;
            // The delegate is assigned after Advise returns, so a callback arriving in between
            // reaches a helper that has no delegate yet.
            m_ConnectionPoint.Advise(helper, out cookie);
            helper.m_dwCookie = cookie;
            helper.m_OnValueChangedDelegate = handler;
            m_aEventSinkHelpers.Add(helper);

        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    public void remove_OnValueChanged(IParameterPositionEvents_OnValueChangedEventHandler handler)
    {
        System.Threading.Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {

                int i, count = m_aEventSinkHelpers.Count;
                for (i = 0; i < count; i++)
                {
                    IParameterPositionEvents_SinkHelper helper =
                        (IParameterPositionEvents_SinkHelper)m_aEventSinkHelpers[i];

                    // Helpers created for OnAccessibleChanged have no OnValueChanged delegate, so
                    // the null check skips them and only this event's helpers are compared.
                    if (helper.m_OnValueChangedDelegate != null && helper.m_OnValueChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // count includes helpers of both events. Example: add value handler A and
                        // accessible handler B, so count is 2. Removing A keeps the point;
                        // removing B then sees count 1 and releases it.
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
    public void add_OnAccessibleChanged(IParameterPositionEvents_OnAccessibleChangedEventHandler handler)
    {
        System.Threading.Monitor.Enter(this);
        try
        {
            // Uses the same lazy lookup and shared point as add_OnValueChanged.
            if (m_ConnectionPoint == null)
                Init();

            // By now, m_ConnectionPoint has been initialized
            IParameterPositionEvents_SinkHelper helper = new IParameterPositionEvents_SinkHelper();

            int cookie = 0;
            // Each subscription gets its own cookie, even when it shares the connection point with
            // the other event.
            m_ConnectionPoint.Advise(helper, out cookie);
            helper.m_dwCookie = cookie;
            helper.m_OnAccessibleChangedDelegate = handler;
            m_aEventSinkHelpers.Add(helper);

        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    public void remove_OnAccessibleChanged(IParameterPositionEvents_OnAccessibleChangedEventHandler handler)
    {
        System.Threading.Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {

                int i, count = m_aEventSinkHelpers.Count;
                for (i = 0; i < count; i++)
                {
                    IParameterPositionEvents_SinkHelper helper =
                        (IParameterPositionEvents_SinkHelper)m_aEventSinkHelpers[i];

                    // Only helpers created by add_OnAccessibleChanged carry this delegate, so
                    // value-changed helpers are skipped here.
                    if (helper.m_OnAccessibleChangedDelegate != null && helper.m_OnAccessibleChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // The list is shared with OnValueChanged, so the point is released only
                        // when this removal empties the whole list.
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

    public IParameterPositionEvents_EventProvider(Object inObj)
    {
        // Keeps the container; the cast throws if inObj does not implement
        // IConnectionPointContainer.
        m_ConnectionPointContainer = (IConnectionPointContainer)inObj;
    }
    public void Dispose()
    {
        lock (this)
        {
            if (m_ConnectionPoint != null)
            {
                // Unadvises helpers of both events in list order before the connection point is
                // released.
                foreach (IParameterPositionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        System.GC.SuppressFinalize(this);
    }
}
