/*
 * Connects the holder insertion cycle COM events (state, remaining pump time, insertion type) to
 * .NET delegates. Each add_ method advises a new IHolderInsertionCycleEvents_SinkHelper carrying
 * one delegate on a connection point that Init finds lazily. It stores that sink with its cookie
 * in a list shared by all three events. Callbacks from the source reach every advised sink, and
 * each sink forwards only to the delegate it holds. The remove_ methods and Dispose unadvise by
 * cookie and release the connection point when the list empties, all under a monitor on the
 * provider.
 */
namespace RenleFen;

using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

[System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FHidden)]
[System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
public sealed class IHolderInsertionCycleEvents_SinkHelper : IHolderInsertionCycleEvents
{
    public void StateChanged(enHolderInsertionState State)
    {
        // Null for sinks created by the other two add_ methods and between Advise and the delegate
        // assignment; the event is then dropped for this sink.
        bool hasDelegate = this.m_StateChangedDelegate != null;
        if (hasDelegate)
        {
            this.m_StateChangedDelegate(State);
        }
    }

    public void RemainingPumpTimeChanged(int remainingPumpTime)
    {
        // Passes the int through without any range check.
        bool hasDelegate = this.m_RemainingPumpTimeChangedDelegate != null;
        if (hasDelegate)
        {
            this.m_RemainingPumpTimeChangedDelegate(remainingPumpTime);
        }
    }

    public void InsertionTypeChanged(enHolderInsertionType type)
    {
        bool hasDelegate = this.m_InsertionTypeChangedDelegate != null;
        // Forwards the insertion type unchanged when the sink holds that delegate.
        if (hasDelegate)
        {
            this.m_InsertionTypeChangedDelegate(type);
        }
    }

    /// <summary>
    /// Every delegate starts null; each add_ method assigns exactly one after Advise.
    /// </summary>
    internal IHolderInsertionCycleEvents_SinkHelper()
    {
        this.m_dwCookie = 0;
        this.m_StateChangedDelegate = null;
        this.m_RemainingPumpTimeChangedDelegate = null;
        this.m_InsertionTypeChangedDelegate = null;
    }

    public IHolderInsertionCycleEvents_StateChangedEventHandler m_StateChangedDelegate;

    public IHolderInsertionCycleEvents_RemainingPumpTimeChangedEventHandler m_RemainingPumpTimeChangedDelegate;

    public IHolderInsertionCycleEvents_InsertionTypeChangedEventHandler m_InsertionTypeChangedDelegate;

    /// <summary>
    /// Cookie from Advise, used by remove_ and Dispose to unadvise this sink alone.
    /// </summary>
    public int m_dwCookie;
}
internal sealed partial class IHolderInsertionCycleEvents_EventProvider : IDisposable, IHolderInsertionCycleEvents_Event
{
    /// <summary>
    /// Called under the monitor whenever no connection point is held. The container is taken from
    /// the weak reference without a null check, so it must still be alive.
    /// </summary>
    private void Init()
    {
        IConnectionPoint connectionPoint = null;
        Guid guid = new Guid([
            31,
            146,
            171,
            82,
            77,
            45,
            230,
            68,
            154,
            230,
            129,
            219,
            52,
            52,
            233,
            164
        ]);
        ((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out connectionPoint);
        this.m_ConnectionPoint = connectionPoint;
        // If Advise in the calling add_ method throws, this list stays empty while the connection
        // point is kept.
        this.m_aEventSinkHelpers = [];
    }

    public void add_StateChanged(IHolderInsertionCycleEvents_StateChangedEventHandler handler)
    {
        // Monitor.Enter sits before the try, so the finally block exits only a monitor that was
        // entered.
        Monitor.Enter(this);
        try
        {
            // One lookup serves all three events; later registrations reuse the stored connection
            // point.
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            IHolderInsertionCycleEvents_SinkHelper sink = new IHolderInsertionCycleEvents_SinkHelper();
            int cookie = 0;
            // Advise runs before the sink is stored, so a failure leaves the list unchanged and
            // the finally block releases the monitor.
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

    public void remove_StateChanged(IHolderInsertionCycleEvents_StateChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            bool noSinks = this.m_aEventSinkHelpers == null;
            if (!noSinks)
            {
                // count covers sinks of all three events, so one removal releases the connection
                // point only if nothing else is registered.
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        IHolderInsertionCycleEvents_SinkHelper sinkHelper = (IHolderInsertionCycleEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // Delegate equality compares target and method, and only this event's
                        // field is checked.
                        bool matches = sinkHelper.m_StateChangedDelegate != null && sinkHelper.m_StateChangedDelegate.Equals(handler);
                        if (matches)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count predates RemoveAt, so 1 means the list is now empty and the
                            // provider resets to its unconnected state.
                            bool isLast = count <= 1;
                            if (isLast)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Only the first match is removed; a handler added twice needs two
                            // removals.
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

    public void add_RemainingPumpTimeChanged(IHolderInsertionCycleEvents_RemainingPumpTimeChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            IHolderInsertionCycleEvents_SinkHelper sink = new IHolderInsertionCycleEvents_SinkHelper();
            int cookie = 0;
            // Each registration gets its own cookie, even for a handler already added.
            this.m_ConnectionPoint.Advise(sink, out cookie);
            sink.m_dwCookie = cookie;
            sink.m_RemainingPumpTimeChangedDelegate = handler;
            this.m_aEventSinkHelpers.Add(sink);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_RemainingPumpTimeChanged(IHolderInsertionCycleEvents_RemainingPumpTimeChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            // A null list, before any add or after emptying or Dispose, skips the search entirely.
            bool noSinks = this.m_aEventSinkHelpers == null;
            if (!noSinks)
            {
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        IHolderInsertionCycleEvents_SinkHelper sinkHelper = (IHolderInsertionCycleEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // Sinks from the other add_ methods have this field null and are skipped.
                        bool matches = sinkHelper.m_RemainingPumpTimeChangedDelegate != null && sinkHelper.m_RemainingPumpTimeChangedDelegate.Equals(handler);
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

    public void add_InsertionTypeChanged(IHolderInsertionCycleEvents_InsertionTypeChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            IHolderInsertionCycleEvents_SinkHelper sink = new IHolderInsertionCycleEvents_SinkHelper();
            int cookie = 0;
            this.m_ConnectionPoint.Advise(sink, out cookie);
            sink.m_dwCookie = cookie;
            // Assigned after Advise, so a callback arriving first finds no delegate and is
            // ignored.
            sink.m_InsertionTypeChangedDelegate = handler;
            this.m_aEventSinkHelpers.Add(sink);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    public void remove_InsertionTypeChanged(IHolderInsertionCycleEvents_InsertionTypeChangedEventHandler handler)
    {
        Monitor.Enter(this);
        try
        {
            bool noSinks = this.m_aEventSinkHelpers == null;
            if (!noSinks)
            {
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                // Zero is possible when Init ran but Advise then threw; this check keeps the loop
                // from indexing an empty list.
                if (0 < count)
                {
                    do
                    {
                        IHolderInsertionCycleEvents_SinkHelper sinkHelper = (IHolderInsertionCycleEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        bool matches = sinkHelper.m_InsertionTypeChangedDelegate != null && sinkHelper.m_InsertionTypeChangedDelegate.Equals(handler);
                        if (matches)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            bool isLast = count <= 1;
                            if (isLast)
                            {
                                // Releases the runtime wrapper's reference to the connection
                                // point; a later add calls Init to find it again.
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

    public IHolderInsertionCycleEvents_EventProvider(object connectionPointContainer)
    {
        // Held weakly so the provider does not keep the event source alive; the cast fails for an
        // object that is not a container.
        this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)connectionPointContainer, false);
    }

    /// <summary>
    /// Unadvises every sink still advised, releases the connection point and suppresses
    /// finalization.
    /// </summary>
    public void Dispose()
    {
        // Same monitor as the add_ and remove_ methods, so disposal cannot interleave with them.
        lock (this)
        {
            if (this.m_ConnectionPoint != null)
            {
                // Cookies of sinks from all three events are unadvised one by one before the
                // single shared connection point is released.
                foreach (IHolderInsertionCycleEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                // Clearing the list too makes later remove_ calls no-ops, and a later add runs
                // Init again.
                this.m_aEventSinkHelpers = null;
            }
        }
        GC.SuppressFinalize(this);
    }

    private WeakReference m_wkConnectionPointContainer;

    private ArrayList m_aEventSinkHelpers;

    private IConnectionPoint m_ConnectionPoint;
}
