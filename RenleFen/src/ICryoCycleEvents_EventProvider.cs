/*
 * Bridges the five cryo cycle COM events to .NET delegates through connection-point sinks. Every
 * add_ method creates its own ICryoCycleEvents_SinkHelper with only that event's delegate set. It
 * advises the sink on a connection point that Init finds lazily and appends it to one list shared
 * by all five events. The source calls each advised sink for every event, and the sink forwards
 * only to the delegate it holds. Each remove_ method unadvises the first sink whose field for that
 * event equals the handler, and the connection point is released when the shared list empties.
 * Dispose releases everything at once, and every path locks on the provider instance.
 */
namespace RenleFen;

using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

/// <summary>
/// ClassInterfaceType.None exposes only the implemented event interface to COM, and FHidden hides
/// the type from type-library browsers.
/// </summary>
[System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FHidden)]
[System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
public sealed class ICryoCycleEvents_SinkHelper : ICryoCycleEvents
{
    public void CryoRemainingTimeChanged(uint remainingTime)
    {
        // A sink built by one add_ method has only one of the five delegates set, so the other
        // four callbacks return here without doing anything.
        bool hasDelegate = this.m_CryoRemainingTimeChangedDelegate != null;
        if (hasDelegate)
        {
            this.m_CryoRemainingTimeChangedDelegate(remainingTime);
        }
    }

    public void CryoCycleStateChanged(enCryoCycleState state)
    {
        bool hasDelegate = this.m_CryoCycleStateChangedDelegate != null;
        // Also null during the short span after Advise and before add_CryoCycleStateChanged stores
        // the handler.
        if (hasDelegate)
        {
            this.m_CryoCycleStateChangedDelegate(state);
        }
    }

    public void AutonomousCryoCycleEnabledChanged(bool enabled)
    {
        bool hasDelegate = this.m_AutonomousCryoCycleEnabledChangedDelegate != null;
        // Forwards the enabled flag unchanged; sinks from the other add_ methods leave this
        // delegate null.
        if (hasDelegate)
        {
            this.m_AutonomousCryoCycleEnabledChangedDelegate(enabled);
        }
    }

    public void AutonomousCryoCycleStateChanged(enAutoCryoCycleState state)
    {
        bool hasDelegate = this.m_AutonomousCryoCycleStateChangedDelegate != null;
        if (hasDelegate)
        {
            this.m_AutonomousCryoCycleStateChangedDelegate(state);
        }
    }

    public void AutonomousCryoCycleCountdownTimeChanged(uint countdownTime)
    {
        bool hasDelegate = this.m_AutonomousCryoCycleCountdownTimeChangedDelegate != null;
        // The countdown value is passed through as received; the sink performs no conversion.
        if (hasDelegate)
        {
            this.m_AutonomousCryoCycleCountdownTimeChangedDelegate(countdownTime);
        }
    }

    /// <summary>
    /// All delegates start null; the add_ method assigns exactly one after Advise succeeds.
    /// </summary>
    internal ICryoCycleEvents_SinkHelper()
    {
        this.m_dwCookie = 0;
        this.m_CryoRemainingTimeChangedDelegate = null;
        this.m_CryoCycleStateChangedDelegate = null;
        this.m_AutonomousCryoCycleEnabledChangedDelegate = null;
        this.m_AutonomousCryoCycleStateChangedDelegate = null;
        this.m_AutonomousCryoCycleCountdownTimeChangedDelegate = null;
    }

    public ICryoCycleEvents_CryoRemainingTimeChangedEventHandler m_CryoRemainingTimeChangedDelegate;

    public ICryoCycleEvents_CryoCycleStateChangedEventHandler m_CryoCycleStateChangedDelegate;

    public ICryoCycleEvents_AutonomousCryoCycleEnabledChangedEventHandler m_AutonomousCryoCycleEnabledChangedDelegate;

    public ICryoCycleEvents_AutonomousCryoCycleStateChangedEventHandler m_AutonomousCryoCycleStateChangedDelegate;

    public ICryoCycleEvents_AutonomousCryoCycleCountdownTimeChangedEventHandler m_AutonomousCryoCycleCountdownTimeChangedDelegate;

    /// <summary>
    /// Cookie from Advise; the remove_ methods and Dispose pass it to Unadvise to drop this sink.
    /// </summary>
    public int m_dwCookie;
}
internal sealed partial class ICryoCycleEvents_EventProvider : IDisposable, ICryoCycleEvents_Event
{
    /// <summary>
    /// Runs under the caller's monitor only when no connection point is held: on first use, after
    /// the last removal or after Dispose. The container is read through the weak reference without
    /// a null check, so it must still be alive. The lookup uses the event interface identifier
    /// built from the bytes below.
    /// </summary>
    private void Init()
    {
        IConnectionPoint connectionPoint = null;
        Guid guid = new Guid([
            112,
            71,
            208,
            21,
            77,
            132,
            112,
            74,
            149,
            47,
            102,
            50,
            191,
            112,
            69,
            187
        ]);
        ((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out connectionPoint);
        this.m_ConnectionPoint = connectionPoint;
        // A fresh empty list, shared by sinks of all five events.
        this.m_aEventSinkHelpers = [];
    }

    public void add_CryoRemainingTimeChanged(ICryoCycleEvents_CryoRemainingTimeChangedEventHandler handler)
    {
        // Monitor.Enter sits before the try, so the finally block exits only a monitor that was
        // actually entered.
        Monitor.Enter(this);
        try
        {
            // The first registration of any of the five events triggers the lookup; later ones
            // reuse the same connection point.
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            ICryoCycleEvents_SinkHelper sink = new ICryoCycleEvents_SinkHelper();
            int cookie = 0;
            // Advise comes before the sink is stored, so a failing Advise leaves the list
            // unchanged and the finally block still exits the monitor.
            this.m_ConnectionPoint.Advise(sink, out cookie);
            sink.m_dwCookie = cookie;
            sink.m_CryoRemainingTimeChangedDelegate = handler;
            this.m_aEventSinkHelpers.Add(sink);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_CryoRemainingTimeChanged(ICryoCycleEvents_CryoRemainingTimeChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            bool noSinks = this.m_aEventSinkHelpers == null;
            if (!noSinks)
            {
                // count is the total across all five events, so the release below happens only
                // when this was the last sink of any kind.
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        ICryoCycleEvents_SinkHelper sinkHelper = (ICryoCycleEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // Only the remaining-time field is compared, so a handler registered for a
                        // different event is never matched here; delegate equality compares target
                        // and method.
                        bool matches = sinkHelper.m_CryoRemainingTimeChangedDelegate != null && sinkHelper.m_CryoRemainingTimeChangedDelegate.Equals(handler);
                        if (matches)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count was taken before RemoveAt; a value of 1 means the list is now
                            // empty, so the connection point is released and both fields cleared.
                            bool isLast = count <= 1;
                            if (isLast)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops at the first match, so a handler added twice stays advised
                            // once until a second removal.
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

    public void add_CryoCycleStateChanged(ICryoCycleEvents_CryoCycleStateChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            ICryoCycleEvents_SinkHelper sink = new ICryoCycleEvents_SinkHelper();
            int cookie = 0;
            // Each registration gets its own cookie, even when the same handler was added before.
            this.m_ConnectionPoint.Advise(sink, out cookie);
            sink.m_dwCookie = cookie;
            sink.m_CryoCycleStateChangedDelegate = handler;
            this.m_aEventSinkHelpers.Add(sink);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_CryoCycleStateChanged(ICryoCycleEvents_CryoCycleStateChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            // Null before any add and after the last removal or Dispose; removing then does
            // nothing.
            bool noSinks = this.m_aEventSinkHelpers == null;
            if (!noSinks)
            {
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        ICryoCycleEvents_SinkHelper sinkHelper = (ICryoCycleEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // Compares only the cycle-state field; sinks from other add_ methods have
                        // it null and are skipped.
                        bool matches = sinkHelper.m_CryoCycleStateChangedDelegate != null && sinkHelper.m_CryoCycleStateChangedDelegate.Equals(handler);
                        if (matches)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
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

    public void add_AutonomousCryoCycleEnabledChanged(ICryoCycleEvents_AutonomousCryoCycleEnabledChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            ICryoCycleEvents_SinkHelper sink = new ICryoCycleEvents_SinkHelper();
            int cookie = 0;
            // Same sequence as the other add_ methods: lazy Init, Advise, then store cookie and
            // delegate.
            this.m_ConnectionPoint.Advise(sink, out cookie);
            sink.m_dwCookie = cookie;
            sink.m_AutonomousCryoCycleEnabledChangedDelegate = handler;
            this.m_aEventSinkHelpers.Add(sink);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_AutonomousCryoCycleEnabledChanged(ICryoCycleEvents_AutonomousCryoCycleEnabledChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            bool noSinks = this.m_aEventSinkHelpers == null;
            if (!noSinks)
            {
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                // An empty list occurs when Init ran but Advise then threw; the count check keeps
                // the loop from indexing it.
                if (0 < count)
                {
                    do
                    {
                        ICryoCycleEvents_SinkHelper sinkHelper = (ICryoCycleEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        bool matches = sinkHelper.m_AutonomousCryoCycleEnabledChangedDelegate != null && sinkHelper.m_AutonomousCryoCycleEnabledChangedDelegate.Equals(handler);
                        if (matches)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // With count 1 before removal, the provider returns to its initial
                            // state and the next add runs Init again.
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

    public void add_AutonomousCryoCycleStateChanged(ICryoCycleEvents_AutonomousCryoCycleStateChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            ICryoCycleEvents_SinkHelper sink = new ICryoCycleEvents_SinkHelper();
            int cookie = 0;
            this.m_ConnectionPoint.Advise(sink, out cookie);
            sink.m_dwCookie = cookie;
            // The state delegate is set after Advise, so a callback arriving in between reaches a
            // sink with no delegate and is ignored.
            sink.m_AutonomousCryoCycleStateChangedDelegate = handler;
            this.m_aEventSinkHelpers.Add(sink);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_AutonomousCryoCycleStateChanged(ICryoCycleEvents_AutonomousCryoCycleStateChangedEventHandler handler)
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
                        ICryoCycleEvents_SinkHelper sinkHelper = (ICryoCycleEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // The search runs in insertion order, so the earliest matching
                        // registration is removed first.
                        bool matches = sinkHelper.m_AutonomousCryoCycleStateChangedDelegate != null && sinkHelper.m_AutonomousCryoCycleStateChangedDelegate.Equals(handler);
                        if (matches)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Because the check uses the total count, removing an autonomous-state
                            // sink while sinks for other events remain keeps the connection point
                            // held.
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

    public void add_AutonomousCryoCycleCountdownTimeChanged(ICryoCycleEvents_AutonomousCryoCycleCountdownTimeChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            // A null m_ConnectionPoint means either first use or a provider emptied by removal or
            // Dispose; both paths need Init.
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            ICryoCycleEvents_SinkHelper sink = new ICryoCycleEvents_SinkHelper();
            int cookie = 0;
            // A failing Advise leaves nothing to undo, because the sink is not yet in the list.
            this.m_ConnectionPoint.Advise(sink, out cookie);
            sink.m_dwCookie = cookie;
            sink.m_AutonomousCryoCycleCountdownTimeChangedDelegate = handler;
            this.m_aEventSinkHelpers.Add(sink);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_AutonomousCryoCycleCountdownTimeChanged(ICryoCycleEvents_AutonomousCryoCycleCountdownTimeChangedEventHandler handler)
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
                        ICryoCycleEvents_SinkHelper sinkHelper = (ICryoCycleEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        bool matches = sinkHelper.m_AutonomousCryoCycleCountdownTimeChangedDelegate != null && sinkHelper.m_AutonomousCryoCycleCountdownTimeChangedDelegate.Equals(handler);
                        if (matches)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // A non-empty remaining list keeps the connection point alive for the
                            // other sinks, whichever events they serve.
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

    public ICryoCycleEvents_EventProvider(object connectionPointContainer)
    {
        // The weak reference lets the event source be collected while the provider exists; a
        // non-container argument fails the cast here.
        this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)connectionPointContainer, false);
    }

    /// <summary>
    /// Unadvises every sink still advised, releases the connection point and suppresses
    /// finalization.
    /// </summary>
    public void Dispose()
    {
        // Same monitor as the add_ and remove_ methods; when no connection point is held, the list
        // is null too and nothing is done.
        lock (this)
        {
            if (this.m_ConnectionPoint != null)
            {
                // Sinks for all five events are unadvised with their own cookies before the one
                // connection point is released.
                foreach (ICryoCycleEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                // Nulling the list as well keeps the remove_ methods' null check consistent, and a
                // later add runs Init again.
                this.m_aEventSinkHelpers = null;
            }
        }
        GC.SuppressFinalize(this);
    }

    private WeakReference m_wkConnectionPointContainer;

    private ArrayList m_aEventSinkHelpers;

    private IConnectionPoint m_ConnectionPoint;
}
