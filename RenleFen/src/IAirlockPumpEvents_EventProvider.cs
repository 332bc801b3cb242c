/*
 * Bridges COM connection-point events for the airlock pump interface to .NET delegates. Each
 * add_StateChanged call creates a sink helper and advises it on a connection point that Init looks
 * up lazily. The sink is then kept with its cookie in a list. The source calls StateChanged on the
 * sink, which forwards the call to the stored delegate. remove_StateChanged and Dispose unadvise
 * by cookie and release the connection point once no sinks remain, all under a monitor on the
 * provider.
 */
namespace RenleFen;

using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

[System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
[System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class IAirlockPumpEvents_SinkHelper : IAirlockPumpEvents
{
    public void StateChanged(enAirlockTMPState state)
    {
        // Skips the call while no delegate is set, which covers the moment after Advise and before
        // add_StateChanged stores the handler.
        bool hasDelegate = this.m_StateChangedDelegate != null;
        if (hasDelegate)
        {
            this.m_StateChangedDelegate(state);
        }
    }

    internal IAirlockPumpEvents_SinkHelper()
    {
        this.m_dwCookie = 0;
        this.m_StateChangedDelegate = null;
    }

    public IAirlockPumpEvents_StateChangedEventHandler m_StateChangedDelegate;

    /// <summary>
    /// Cookie returned by Advise, needed by Unadvise to drop this sink's connection.
    /// </summary>
    public int m_dwCookie;
}
internal sealed partial class IAirlockPumpEvents_EventProvider : IDisposable, IAirlockPumpEvents_Event
{
    /// <summary>
    /// Called under the caller's lock only when no connection point is held. The weak reference's
    /// Target is dereferenced without a null check, so the container must still be alive.
    /// </summary>
    private void Init()
    {
        IConnectionPoint connectionPoint = null;
        Guid guid = new Guid([
            107,
            117,
            21,
            18,
            217,
            67,
            3,
            76,
            174,
            13,
            251,
            187,
            44,
            93,
            121,
            198
        ]);
        ((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out connectionPoint);
        this.m_ConnectionPoint = connectionPoint;
        this.m_aEventSinkHelpers = [];
    }

    public void add_StateChanged(IAirlockPumpEvents_StateChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            IAirlockPumpEvents_SinkHelper sink = new IAirlockPumpEvents_SinkHelper();
            int cookie = 0;
            // Advise comes before the sink is stored, so if it throws the list is unchanged and
            // the finally block still releases the monitor.
            this.m_ConnectionPoint.Advise(sink, out cookie);
            sink.m_dwCookie = cookie;
            sink.m_StateChangedDelegate = handler;
            this.m_aEventSinkHelpers.Add(sink);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_StateChanged(IAirlockPumpEvents_StateChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            bool noSinks = this.m_aEventSinkHelpers == null;
            if (!noSinks)
            {
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        IAirlockPumpEvents_SinkHelper sinkHelper = (IAirlockPumpEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // Delegate equality compares target and method; only the first equal sink
                        // is removed, so a handler added twice needs two removals.
                        bool matches = sinkHelper.m_StateChangedDelegate != null && sinkHelper.m_StateChangedDelegate.Equals(handler);
                        if (matches)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count was read before RemoveAt, so 1 means the list is now empty;
                            // releasing and nulling both fields lets a later add run Init again.
                            bool isLast = count <= 1;
                            if (isLast)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public IAirlockPumpEvents_EventProvider(object connectionPointContainer)
    {
        // Held weakly so the provider does not keep the event source alive; the cast throws for an
        // object that is not a connection-point container.
        this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)connectionPointContainer, false);
    }

    public void Dispose()
    {
        lock (this)
        {
            if (this.m_ConnectionPoint != null)
            {
                foreach (IAirlockPumpEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
            }
        }
        GC.SuppressFinalize(this);
    }

    private WeakReference m_wkConnectionPointContainer;

    private ArrayList m_aEventSinkHelpers;

    private IConnectionPoint m_ConnectionPoint;
}
