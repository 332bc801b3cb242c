/*
 * Bridges COM connection-point events to .NET events. Each provider class looks up one connection
 * point on a COM object by interface GUID. For every handler added, it advises a new sink helper
 * and keeps that sink, with its cookie and delegate, in a list. The sink helpers receive the COM
 * calls and forward them to whichever delegate field is set, dropping calls that have none. The
 * connection is made lazily by the first add; removing the last sink, or calling Dispose, releases
 * it and nulls the shared state, so a later add connects again. Add, remove and Dispose all lock
 * the provider instance itself, so they run one at a time.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Threading;
    using System.Runtime.InteropServices;
    using ComTypes = System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Nine events share one connection point and one sink list. A sink belongs to an event only
    /// because that event's delegate field is the one set on it. The last-sink check in each remove
    /// therefore counts sinks of all nine events. Removing the only OnError handler keeps the
    /// connection open while, for example, an OnFinished sink is still listed.
    /// </summary>
    internal sealed class IVacuumModeEvents_EventProvider : IVacuumModeEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never cleared, so Init can run again after the
        /// connection point has been released.
        /// </summary>
        private ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// One entry per successful add, holding the cookie and delegate. It is null whenever
        /// m_ConnectionPoint is null (never connected, last sink removed, or disposed), and the
        /// remove accessors test it to skip work.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means not connected. Every add checks this field to decide whether Init must run
        /// first.
        /// </summary>
        private ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs only from an add that found m_ConnectionPoint null. It replaces the sink list with
        /// a new empty one, so nothing from an earlier connection survives.
        /// </summary>
        private void Init()
        {
            ComTypes.IConnectionPoint point = null;
            Guid guid;
            byte[] b = new byte[]
            {
                0x12,
                0xF0,
                0x56,
                0x47,
                0x7B,
                0xF9,
                0x30,
                0x4B,
                0xB1,
                0x9E,
                0xA8,
                0xF0,
                0xF8,
                0x4A,
                0xEF,
                0xED
            };
            // The byte[] constructor of Guid throws ArgumentException unless the array holds
            // exactly 16 bytes.
            guid = new Guid(b);
            // Through the ComTypes interface, a failing HRESULT surfaces as an exception. The
            // fields are then left untouched and the add's finally still exits the monitor, so the
            // next add simply retries Init.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out point);
            this.m_ConnectionPoint = point;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each add advises its own sink, even for a handler already added. Three adds of one
        /// handler give three cookies, and three removes are needed to undo them.
        /// </summary>
        public event IVacuumModeEvents_OnValueChangedEventHandler OnValueChanged
        {
            add
            {
                // Locks the instance itself, the same monitor Dispose takes with lock(this), so
                // subscribe, unsubscribe and dispose never interleave.
                object syncRoot = this;
                Monitor.Enter(syncRoot);
                try
                {
                    // Lazy connect. After the last removal or Dispose this runs again and makes a
                    // fresh connection through the stored container.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }

                    IVacuumModeEvents_SinkHelper sink = new IVacuumModeEvents_SinkHelper();
                    int cookie = 0;
                    // If Advise throws, the sink is never added to the list, so there is nothing
                    // left to unadvise later.
                    this.m_ConnectionPoint.Advise(sink, out cookie);
                    // The cookie is the only handle Unadvise accepts, in both remove and Dispose,
                    // so it must be stored on the sink.
                    sink.m_dwCookie = cookie;
                    sink.m_OnValueChangedDelegate = value;
                    // Adding a null handler still advises a sink and lists it. Such a sink
                    // forwards nothing, and remove can never match it, because remove rejects
                    // sinks whose field is null.
                    this.m_aEventSinkHelpers.Add(sink);
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }
            // Linear search for the first sink whose OnValueChanged field equals value. Sinks made
            // for other events hold null here and are skipped. Delegate Equals compares target and
            // method, so a fresh lambda that only looks the same will not match.
            remove
            {
                object syncRoot = this;
                Monitor.Enter(syncRoot);
                try
                {
                    // When no connection exists, removing a handler is a silent no-op rather than
                    // an error.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // Count is read once before the loop. The loop stops at the first match,
                        // so the shift caused by RemoveAt never affects an index still to be
                        // visited.
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        bool hasMore = 0 < count;
                        while (hasMore)
                        {
                            IVacuumModeEvents_SinkHelper sinkHelper = (IVacuumModeEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // The null test on the field keeps unrelated sinks out of the match,
                            // and with it a null value never matches anything.
                            bool isMatch = sinkHelper.m_OnValueChangedDelegate != null && sinkHelper.m_OnValueChangedDelegate.Equals(value);
                            if (isMatch)
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // The sink is already out of the list when Unadvise is called with
                                // its stored cookie.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Count is the size before RemoveAt. With two sinks listed, count
                                // is 2, one remains and the connection stays. Removing that last
                                // one later sees count 1 and tears the connection down.
                                bool isLast = count <= 1;
                                if (isLast)
                                {
                                    // Releases the connection point's runtime callable wrapper.
                                    // Both fields are nulled together so the next add goes through
                                    // Init.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                            else
                            {
                                index++;
                                hasMore = index < count;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }
        }

        /// <summary>
        /// Same add/remove scheme as OnValueChanged, but the delegate is stored in and matched
        /// against the sink's OnTargetValueChanged field.
        /// </summary>
        public event IVacuumModeEvents_OnTargetValueChangedEventHandler OnTargetValueChanged
        {
            add
            {
                object syncRoot = this;
                Monitor.Enter(syncRoot);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }

                    // A new sink per add; only its OnTargetValueChanged field is set, which is
                    // what lets remove tell it apart from sinks of other events.
                    IVacuumModeEvents_SinkHelper sink = new IVacuumModeEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sink, out cookie);
                    sink.m_dwCookie = cookie;
                    sink.m_OnTargetValueChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sink);
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }
            // Only the first matching sink is removed. An unmatched value leaves both the list and
            // the connection as they were.
            remove
            {
                object syncRoot = this;
                Monitor.Enter(syncRoot);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        bool hasMore = 0 < count;
                        while (hasMore)
                        {
                            IVacuumModeEvents_SinkHelper sinkHelper = (IVacuumModeEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            bool isMatch = sinkHelper.m_OnTargetValueChangedDelegate != null && sinkHelper.m_OnTargetValueChangedDelegate.Equals(value);
                            if (isMatch)
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // The last-sink test counts sinks of every event, not only
                                // OnTargetValueChanged ones.
                                bool isLast = count <= 1;
                                if (isLast)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                            else
                            {
                                index++;
                                hasMore = index < count;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }
        }

        /// <summary>
        /// Subscribes through its own sink and cookie; the shared connection point is created on
        /// demand.
        /// </summary>
        public event IVacuumModeEvents_OnFinishedEventHandler OnFinished
        {
            add
            {
                object syncRoot = this;
                Monitor.Enter(syncRoot);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }

                    IVacuumModeEvents_SinkHelper sink = new IVacuumModeEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sink, out cookie);
                    sink.m_dwCookie = cookie;
                    // This field is the only one set on this sink, so remove identifies OnFinished
                    // subscriptions by it.
                    sink.m_OnFinishedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sink);
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }
            // Walks the shared list in insertion order and stops at the first sink whose
            // OnFinished field equals value.
            remove
            {
                object syncRoot = this;
                Monitor.Enter(syncRoot);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        bool hasMore = 0 < count;
                        while (hasMore)
                        {
                            IVacuumModeEvents_SinkHelper sinkHelper = (IVacuumModeEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            bool isMatch = sinkHelper.m_OnFinishedDelegate != null && sinkHelper.m_OnFinishedDelegate.Equals(value);
                            if (isMatch)
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With a count of 1 before removal the list is now empty, so the
                                // connection point is released and the list dropped.
                                bool isLast = count <= 1;
                                if (isLast)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                            else
                            {
                                index++;
                                hasMore = index < count;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }
        }

        /// <summary>
        /// The add accessor follows the same lock, lazy Init, Advise and store sequence as the
        /// other events.
        /// </summary>
        public event IVacuumModeEvents_OnControllableChangedEventHandler OnControllableChanged
        {
            add
            {
                object syncRoot = this;
                Monitor.Enter(syncRoot);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }

                    IVacuumModeEvents_SinkHelper sink = new IVacuumModeEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sink, out cookie);
                    sink.m_dwCookie = cookie;
                    sink.m_OnControllableChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sink);
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }
            // Matches on the OnControllableChanged field. A single break after the last-sink block
            // ends the loop in both the last and not-last cases.
            remove
            {
                object syncRoot = this;
                Monitor.Enter(syncRoot);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        bool hasMore = 0 < count;
                        while (hasMore)
                        {
                            IVacuumModeEvents_SinkHelper sinkHelper = (IVacuumModeEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            bool isMatch = sinkHelper.m_OnControllableChangedDelegate != null && sinkHelper.m_OnControllableChangedDelegate.Equals(value);
                            if (isMatch)
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: with an OnError sink and this sink listed, count is 2,
                                // so removing this one keeps the connection for the OnError sink.
                                bool isLast = count <= 1;
                                if (isLast)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            else
                            {
                                index++;
                                hasMore = index < count;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }
        }

        /// <summary>
        /// The add accessor stores the handler in the sink's OnAbortableChanged field after Advise
        /// has supplied the cookie.
        /// </summary>
        public event IVacuumModeEvents_OnAbortableChangedEventHandler OnAbortableChanged
        {
            add
            {
                object syncRoot = this;
                Monitor.Enter(syncRoot);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }

                    IVacuumModeEvents_SinkHelper sink = new IVacuumModeEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sink, out cookie);
                    sink.m_dwCookie = cookie;
                    sink.m_OnAbortableChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sink);
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }
            // The remove accessor is a no-op when disconnected. Otherwise it unadvises the first
            // sink whose OnAbortableChanged delegate equals value.
            remove
            {
                object syncRoot = this;
                Monitor.Enter(syncRoot);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        bool hasMore = 0 < count;
                        while (hasMore)
                        {
                            IVacuumModeEvents_SinkHelper sinkHelper = (IVacuumModeEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            bool isMatch = sinkHelper.m_OnAbortableChangedDelegate != null && sinkHelper.m_OnAbortableChangedDelegate.Equals(value);
                            if (isMatch)
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Releasing only when the list becomes empty keeps the connection
                                // alive for any sink still registered.
                                bool isLast = count <= 1;
                                if (isLast)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                            else
                            {
                                index++;
                                hasMore = index < count;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }
        }

        /// <summary>
        /// Same pattern; the handler goes into the sink's OnStateAllowedChanged field.
        /// </summary>
        public event IVacuumModeEvents_OnStateAllowedChangedEventHandler OnStateAllowedChanged
        {
            add
            {
                object syncRoot = this;
                Monitor.Enter(syncRoot);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }

                    IVacuumModeEvents_SinkHelper sink = new IVacuumModeEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sink, out cookie);
                    sink.m_dwCookie = cookie;
                    sink.m_OnStateAllowedChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sink);
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }
            // Handlers added more than once need one remove per add, because each add holds a
            // separate sink.
            remove
            {
                object syncRoot = this;
                Monitor.Enter(syncRoot);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        bool hasMore = 0 < count;
                        while (hasMore)
                        {
                            IVacuumModeEvents_SinkHelper sinkHelper = (IVacuumModeEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            bool isMatch = sinkHelper.m_OnStateAllowedChangedDelegate != null && sinkHelper.m_OnStateAllowedChangedDelegate.Equals(value);
                            if (isMatch)
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                bool isLast = count <= 1;
                                if (isLast)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                            else
                            {
                                index++;
                                hasMore = index < count;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }
        }

        /// <summary>
        /// Same pattern; the handler goes into the sink's OnStateDisallowedChanged field.
        /// </summary>
        public event IVacuumModeEvents_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged
        {
            add
            {
                object syncRoot = this;
                Monitor.Enter(syncRoot);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }

                    IVacuumModeEvents_SinkHelper sink = new IVacuumModeEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sink, out cookie);
                    sink.m_dwCookie = cookie;
                    sink.m_OnStateDisallowedChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sink);
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }
            remove
            {
                object syncRoot = this;
                Monitor.Enter(syncRoot);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        bool hasMore = 0 < count;
                        while (hasMore)
                        {
                            IVacuumModeEvents_SinkHelper sinkHelper = (IVacuumModeEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            bool isMatch = sinkHelper.m_OnStateDisallowedChangedDelegate != null && sinkHelper.m_OnStateDisallowedChangedDelegate.Equals(value);
                            if (isMatch)
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Count predates RemoveAt: 1 means this was the last sink of any
                                // event on this provider.
                                bool isLast = count <= 1;
                                if (isLast)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                            else
                            {
                                index++;
                                hasMore = index < count;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }
        }

        /// <summary>
        /// Same pattern; the handler goes into the sink's OnError field.
        /// </summary>
        public event IVacuumModeEvents_OnErrorEventHandler OnError
        {
            add
            {
                object syncRoot = this;
                Monitor.Enter(syncRoot);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }

                    IVacuumModeEvents_SinkHelper sink = new IVacuumModeEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sink, out cookie);
                    sink.m_dwCookie = cookie;
                    sink.m_OnErrorDelegate = value;
                    this.m_aEventSinkHelpers.Add(sink);
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }
            remove
            {
                object syncRoot = this;
                Monitor.Enter(syncRoot);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        bool hasMore = 0 < count;
                        while (hasMore)
                        {
                            IVacuumModeEvents_SinkHelper sinkHelper = (IVacuumModeEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Sinks created for other events have a null OnError field and never
                            // match here.
                            bool isMatch = sinkHelper.m_OnErrorDelegate != null && sinkHelper.m_OnErrorDelegate.Equals(value);
                            if (isMatch)
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                bool isLast = count <= 1;
                                if (isLast)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                            else
                            {
                                index++;
                                hasMore = index < count;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }
        }

        /// <summary>
        /// Same pattern; the handler goes into the sink's m__OnSynchronizedChangedDelegate field.
        /// </summary>
        public event IVacuumModeEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged
        {
            add
            {
                object syncRoot = this;
                Monitor.Enter(syncRoot);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }

                    IVacuumModeEvents_SinkHelper sink = new IVacuumModeEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sink, out cookie);
                    sink.m_dwCookie = cookie;
                    sink.m__OnSynchronizedChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sink);
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }
            remove
            {
                object syncRoot = this;
                Monitor.Enter(syncRoot);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        bool hasMore = 0 < count;
                        while (hasMore)
                        {
                            IVacuumModeEvents_SinkHelper sinkHelper = (IVacuumModeEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            bool isMatch = sinkHelper.m__OnSynchronizedChangedDelegate != null && sinkHelper.m__OnSynchronizedChangedDelegate.Equals(value);
                            if (isMatch)
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Reaching the last sink releases the shared connection point, and
                                // the following add reconnects through Init.
                                bool isLast = count <= 1;
                                if (isLast)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                            else
                            {
                                index++;
                                hasMore = index < count;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }
        }

        /// <summary>
        /// Only stores the container. Casting a COM object runs a QueryInterface, and an object
        /// lacking the interface throws InvalidCastException here. No connection point is looked up
        /// until the first add.
        /// </summary>
        public IVacuumModeEvents_EventProvider(object RCWConnectionPointContainer)
        {
            this.m_ConnectionPointContainer = (ComTypes.IConnectionPointContainer)RCWConnectionPointContainer;
        }

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            // Takes the same monitor as the accessors, so Dispose cannot run in the middle of an
            // add or remove.
            lock (this)
            {
                // A null connection point means nothing is advised, so a second Dispose, or one
                // before any add, does nothing inside the lock.
                if (m_ConnectionPoint != null)
                {
                    // Unadvises sinks of all nine events in list order, each with the cookie it
                    // got from Advise.
                    foreach (IVacuumModeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs on every call, whether or not a connection existed.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// The object passed to Advise as the COM sink. With ClassInterfaceType.None, COM sees only the
    /// implemented event interface, and the FHidden type-library flag hides the type from type
    /// browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IParameterEndpointSignalTypeEvents_SinkHelper : IParameterEndpointSignalTypeEvents
    {
        /// <summary>
        /// Null until a handler is stored, and it stays null for a sink advised with a null
        /// handler. Calls arriving while it is null are dropped.
        /// </summary>
        public IParameterEndpointSignalTypeEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;

        /// <summary>
        /// Holds the cookie Advise returned; it is 0 until then, and the provider's remove and
        /// Dispose pass it to Unadvise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Called by the COM source. The field is copied to a local so the null check and the call
        /// use the same delegate even if the field is assigned meanwhile. An exception thrown by
        /// the handler propagates back out of this method to the COM caller.
        /// </summary>
        public void OnValueChanged(enEndpointDetectionSignalType eType)
        {
            IParameterEndpointSignalTypeEvents_OnValueChangedEventHandler onValueChangedDelegate = this.m_OnValueChangedDelegate;
            if (onValueChangedDelegate != null)
            {
                onValueChangedDelegate(eType);
            }
        }

        /// <summary>
        /// Internal, so only this assembly creates sinks. The explicit 0 and null match the field
        /// defaults.
        /// </summary>
        internal IParameterEndpointSignalTypeEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnValueChangedDelegate = null;
        }
    }

    /// <summary>
    /// A single event, so every sink in its list is an OnValueChanged sink and the last-sink check
    /// means the last handler.
    /// </summary>
    internal sealed class IParameterEndpointSignalTypeEvents_EventProvider : IParameterEndpointSignalTypeEvents_Event, IDisposable
    {
        /// <summary>
        /// Kept for the provider's lifetime so Init can reconnect after a release.
        /// </summary>
        private ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// One entry per add; null whenever m_ConnectionPoint is null.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means not connected; the add accessor tests it to decide whether to call Init.
        /// </summary>
        private ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only when the connection point is null. It finds the connection point for this
        /// interface's GUID and starts an empty sink list.
        /// </summary>
        private void Init()
        {
            ComTypes.IConnectionPoint point = null;
            Guid guid;
            byte[] b = new byte[]
            {
                0xF2,
                0xB9,
                0x24,
                0xED,
                0xA2,
                0xB3,
                0x81,
                0x49,
                0x8B,
                0x9E,
                0x8B,
                0x8B,
                0x6F,
                0x82,
                0x18,
                0xB8
            };
            // The byte array must be exactly 16 bytes long for this Guid constructor.
            guid = new Guid(b);
            // A failing lookup throws before either field is assigned, so the provider stays
            // disconnected and the next add retries.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out point);
            this.m_ConnectionPoint = point;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each add advises a new sink, so adding one handler twice gives two sinks, two cookies
        /// and two forwarded calls per raise.
        /// </summary>
        public event IParameterEndpointSignalTypeEvents_OnValueChangedEventHandler OnValueChanged
        {
            add
            {
                object syncRoot = this;
                Monitor.Enter(syncRoot);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }

                    IParameterEndpointSignalTypeEvents_SinkHelper sink = new IParameterEndpointSignalTypeEvents_SinkHelper();
                    int cookie = 0;
                    // If Advise throws, the sink is never listed and no cookie needs undoing.
                    this.m_ConnectionPoint.Advise(sink, out cookie);
                    sink.m_dwCookie = cookie;
                    sink.m_OnValueChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sink);
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }
            // Removes the first sink whose delegate equals value, unadvises it, and releases the
            // connection when no sinks remain.
            remove
            {
                object syncRoot = this;
                Monitor.Enter(syncRoot);
                try
                {
                    // Disconnected providers ignore removal requests.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        bool hasMore = 0 < count;
                        while (hasMore)
                        {
                            IParameterEndpointSignalTypeEvents_SinkHelper sinkHelper = (IParameterEndpointSignalTypeEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            bool isMatch = sinkHelper.m_OnValueChangedDelegate != null && sinkHelper.m_OnValueChangedDelegate.Equals(value);
                            if (isMatch)
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Count is taken before RemoveAt. Example: three handlers, count
                                // 3, two remain and the connection stays; only the removal that
                                // starts from count 1 releases it.
                                bool isLast = count <= 1;
                                if (isLast)
                                {
                                    // Fields are nulled alongside the release so the next add runs
                                    // Init again.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                            else
                            {
                                index++;
                                hasMore = index < count;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }
        }

        /// <summary>
        /// Stores the container; casting a COM object that lacks IConnectionPointContainer throws
        /// InvalidCastException. Nothing is advised yet.
        /// </summary>
        public IParameterEndpointSignalTypeEvents_EventProvider(object RCWConnectionPointContainer)
        {
            this.m_ConnectionPointContainer = (ComTypes.IConnectionPointContainer)RCWConnectionPointContainer;
        }

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            // Same monitor as add and remove.
            lock (this)
            {
                // A second Dispose finds the connection point null and skips the unadvise and
                // release.
                if (m_ConnectionPoint != null)
                {
                    // Unadvises with the cookies stored at add time before the connection point's
                    // wrapper is released.
                    foreach (IParameterEndpointSignalTypeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Called whether or not a connection was open.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// COM sink for a four-method status interface. Each method forwards to its own delegate field,
    /// so one sink can carry any mix of the four handlers, and methods whose field is null drop the
    /// call.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class INanochemixStatusEvents_SinkHelper : INanochemixStatusEvents
    {
        /// <summary>
        /// Receives forwarded state changes; null means OnStateChanged calls are ignored.
        /// </summary>
        public INanochemixStatusEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;

        /// <summary>
        /// Target for position updates; null means OnPositionChanged calls are ignored.
        /// </summary>
        public INanochemixStatusEvents_OnPositionChangedEventHandler m_OnPositionChangedDelegate;

        /// <summary>
        /// Target for PID regulation state changes; left null, those calls are ignored.
        /// </summary>
        public INanochemixStatusEvents_OnPIDRegulationStateChangedEventHandler m_OnPIDRegulationStateChangedDelegate;

        /// <summary>
        /// Target for pump pressure updates; left null, those calls are ignored.
        /// </summary>
        public INanochemixStatusEvents_OnPumpPressureChangedEventHandler m_OnPumpPressureChangedDelegate;

        /// <summary>
        /// Cookie from Advise, needed by Unadvise; it is 0 until set.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Copies the field to a local before testing it, so a concurrent assignment cannot make
        /// the call hit null. The name and state pass through unchanged.
        /// </summary>
        public void OnStateChanged(string sName, int iState)
        {
            INanochemixStatusEvents_OnStateChangedEventHandler onStateChangedDelegate = this.m_OnStateChangedDelegate;
            if (onStateChangedDelegate != null)
            {
                onStateChangedDelegate(sName, iState);
            }
        }

        /// <summary>
        /// Same copy-then-test forwarding, passing the name and position unchanged.
        /// </summary>
        public void OnPositionChanged(string sName, int iPosition)
        {
            INanochemixStatusEvents_OnPositionChangedEventHandler onPositionChangedDelegate = this.m_OnPositionChangedDelegate;
            if (onPositionChangedDelegate != null)
            {
                onPositionChangedDelegate(sName, iPosition);
            }
        }

        /// <summary>
        /// Forwards the name and state to the PID handler when one is set, using the same local
        /// copy.
        /// </summary>
        public void OnPIDRegulationStateChanged(string sName, int iState)
        {
            INanochemixStatusEvents_OnPIDRegulationStateChangedEventHandler onPIDRegulationStateChangedDelegate = this.m_OnPIDRegulationStateChangedDelegate;
            if (onPIDRegulationStateChangedDelegate != null)
            {
                onPIDRegulationStateChangedDelegate(sName, iState);
            }
        }

        /// <summary>
        /// Forwards the pressure value unchanged. An exception from the handler leaves this method
        /// and reaches the COM caller.
        /// </summary>
        public void OnPumpPressureChanged(double dPressure)
        {
            INanochemixStatusEvents_OnPumpPressureChangedEventHandler onPumpPressureChangedDelegate = this.m_OnPumpPressureChangedDelegate;
            if (onPumpPressureChangedDelegate != null)
            {
                onPumpPressureChangedDelegate(dPressure);
            }
        }

        /// <summary>
        /// Internal constructor; the explicit 0 and null values match the fields' defaults.
        /// </summary>
        internal INanochemixStatusEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnStateChangedDelegate = null;
            this.m_OnPositionChangedDelegate = null;
            this.m_OnPIDRegulationStateChangedDelegate = null;
            this.m_OnPumpPressureChangedDelegate = null;
        }
    }
}
