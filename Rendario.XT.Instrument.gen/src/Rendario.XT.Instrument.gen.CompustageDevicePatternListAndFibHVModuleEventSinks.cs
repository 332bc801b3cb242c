/*
 * Bridges COM connection-point events into .NET delegates for device, pattern-list and FibHV
 * module event interfaces. Each sink helper implements a COM event interface and forwards every
 * callback to a matching delegate field when one is set. Each event provider wraps an
 * IConnectionPointContainer and looks up its connection point lazily on the first subscription.
 * After that, each added handler gets its own new sink, which is advised, given its cookie and
 * stored in a list. Removal unadvises the first sink whose delegate equals the handler and
 * releases the connection point once the last sink is gone. Add, remove and Dispose all lock on
 * the provider instance, so the list and the connection point change under one lock.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so COM reaches
    /// this object only through ICompustageDeviceEvents. FHidden marks the type hidden in a type
    /// library. Instances start receiving callbacks once the provider has advised them on the
    /// connection point.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ICompustageDeviceEvents_SinkHelper : ICompustageDeviceEvents
    {
        /// <summary>
        /// These seven fields are null until assigned. A helper built by the provider gets exactly
        /// one of them set, so it reacts to one event kind and silently ignores the other six
        /// callbacks.
        /// </summary>
        public ICompustageDeviceEvents_StateChangedEventHandler m_StateChangedDelegate = null;
        public ICompustageDeviceEvents_HomedAxesChangedEventHandler m_HomedAxesChangedDelegate = null;
        public ICompustageDeviceEvents_LockedAxesChangedEventHandler m_LockedAxesChangedDelegate = null;
        public ICompustageDeviceEvents_RodStateChangedEventHandler m_RodStateChangedDelegate = null;
        public ICompustageDeviceEvents_HomeableAxesChangedEventHandler m_HomeableAxesChangedDelegate = null;
        public ICompustageDeviceEvents_HomingInProgressChangedEventHandler m_HomingInProgressChangedDelegate = null;
        public ICompustageDeviceEvents_HomingProgressChangedEventHandler m_HomingProgressChangedDelegate = null;
        /// <summary>
        /// Holds the cookie returned by IConnectionPoint.Advise for this sink. The provider hands
        /// it back to Unadvise to stop callbacks to this object, and it stays zero until Advise has
        /// returned.
        /// </summary>
        public int m_dwCookie = 0;

        /// <summary>
        /// Internal, so only code in this assembly, here the event provider, creates sinks.
        /// </summary>
        internal ICompustageDeviceEvents_SinkHelper()
        {
        }

        /// <summary>
        /// Called by the COM source when the device state changes. The null check makes a sink that
        /// was advised for a different event ignore this call.
        /// </summary>
        public void StateChanged(CompustageState newState)
        {
            if (this.m_StateChangedDelegate != null)
            {
                // The delegate runs synchronously, so the source's call returns only after every
                // method in the handler has returned.
                this.m_StateChangedDelegate(newState);
            }
        }

        /// <summary>
        /// Passes the mask it receives unchanged to the homed-axes handler, if one is attached.
        /// </summary>
        public void HomedAxesChanged(CoordinateMask lockedAxes)
        {
            if (this.m_HomedAxesChangedDelegate != null)
            {
                this.m_HomedAxesChangedDelegate(lockedAxes);
            }
        }

        /// <summary>
        /// Passes the locked-axes mask unchanged to its handler, or does nothing when none is
        /// attached.
        /// </summary>
        public void LockedAxesChanged(CoordinateMask lockedAxes)
        {
            if (this.m_LockedAxesChangedDelegate != null)
            {
                this.m_LockedAxesChangedDelegate(lockedAxes);
            }
        }

        /// <summary>
        /// Forwards the rod state value as received; no translation or validation happens here.
        /// </summary>
        public void RodStateChanged(CompustageRodState RodState)
        {
            if (this.m_RodStateChangedDelegate != null)
            {
                this.m_RodStateChangedDelegate(RodState);
            }
        }

        /// <summary>
        /// Forwards the homeable-axes mask unchanged to the attached handler.
        /// </summary>
        public void HomeableAxesChanged(CoordinateMask homeableAxes)
        {
            if (this.m_HomeableAxesChangedDelegate != null)
            {
                this.m_HomeableAxesChangedDelegate(homeableAxes);
            }
        }

        /// <summary>
        /// Forwards the in-progress flag as received, so handlers see both the true and false
        /// transitions.
        /// </summary>
        public void HomingInProgressChanged(bool InProgress)
        {
            if (this.m_HomingInProgressChangedDelegate != null)
            {
                this.m_HomingInProgressChangedDelegate(InProgress);
            }
        }

        /// <summary>
        /// Passes the percentage through untouched; no range check is made here, so handlers get
        /// whatever int the source sends.
        /// </summary>
        public void HomingProgressChanged(int progressPercent)
        {
            if (this.m_HomingProgressChangedDelegate != null)
            {
                this.m_HomingProgressChangedDelegate(progressPercent);
            }
        }
    }

    /// <summary>
    /// Supplies the add_ and remove_ accessors behind the device events. Its connection point and
    /// sink list are both null before the first add, after the last remove and after Dispose; the
    /// next add runs Init again to rebuild them.
    /// </summary>
    internal sealed class ICompustageDeviceEvents_EventProvider : ICompustageDeviceEvents_Event, IDisposable
    {
        /// <summary>
        /// Holds one sink per successful add, in add order. It is null exactly when
        /// m_ConnectionPoint is null, because Init sets both and teardown clears both.
        /// </summary>
        private ArrayList m_aEventSinkHelpers = null;
        /// <summary>
        /// This is the connection point for the device event interface, obtained from the container
        /// in Init. Advise and Unadvise calls go through it.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint = null;
        /// <summary>
        /// Set once by the constructor and never cleared, which lets Init run again after a full
        /// teardown.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer = null;

        /// <summary>
        /// Subscribes a state handler by creating a dedicated sink and advising it. Adding the same
        /// handler twice creates two sinks with two cookies, so the handler fires twice per event
        /// and needs two removes.
        /// </summary>
        public void add_StateChanged(ICompustageDeviceEvents_StateChangedEventHandler handler)
        {
            // Monitor.Enter(this) takes the same lock as lock(this) in Dispose, so adds, removes
            // and Dispose on one provider never interleave.
            Monitor.Enter(this);
            try
            {
                ICompustageDeviceEvents_SinkHelper helper;
                int cookie;
                // Init runs on the first subscription and on the first subscription after
                // everything was removed or disposed.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new ICompustageDeviceEvents_SinkHelper();
                cookie = 0;
                // The sink is advised before its delegate is set; an event delivered in that gap
                // finds a null field and is dropped. If Advise throws, the helper is never added
                // to the list and the finally block still releases the lock.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Delegate.Combine with a null first argument returns the handler itself, so the
                // field holds exactly the handler. remove_StateChanged later matches it with
                // Equals.
                helper.m_StateChangedDelegate = (ICompustageDeviceEvents_StateChangedEventHandler) Delegate.Combine(helper.m_StateChangedDelegate, handler);
                // The sink is added to the list only after Advise succeeded, so every listed sink
                // has a cookie that Unadvise accepts.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same sequence for homed-axes handlers. Only m_HomedAxesChangedDelegate is set on the new
        /// sink.
        /// </summary>
        public void add_HomedAxesChanged(ICompustageDeviceEvents_HomedAxesChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                ICompustageDeviceEvents_SinkHelper helper;
                int cookie;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new ICompustageDeviceEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_HomedAxesChangedDelegate = (ICompustageDeviceEvents_HomedAxesChangedEventHandler) Delegate.Combine(helper.m_HomedAxesChangedDelegate, handler);
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a locked-axes handler through its own sink and cookie.
        /// </summary>
        public void add_LockedAxesChanged(ICompustageDeviceEvents_LockedAxesChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                ICompustageDeviceEvents_SinkHelper helper;
                int cookie;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new ICompustageDeviceEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_LockedAxesChangedDelegate = (ICompustageDeviceEvents_LockedAxesChangedEventHandler) Delegate.Combine(helper.m_LockedAxesChangedDelegate, handler);
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a rod-state handler. The shared list lets remove_RodStateChanged find the
        /// sink by scanning for a matching delegate.
        /// </summary>
        public void add_RodStateChanged(ICompustageDeviceEvents_RodStateChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                ICompustageDeviceEvents_SinkHelper helper;
                int cookie;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new ICompustageDeviceEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_RodStateChangedDelegate = (ICompustageDeviceEvents_RodStateChangedEventHandler) Delegate.Combine(helper.m_RodStateChangedDelegate, handler);
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a homeable-axes handler through its own advised sink.
        /// </summary>
        public void add_HomeableAxesChanged(ICompustageDeviceEvents_HomeableAxesChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                ICompustageDeviceEvents_SinkHelper helper;
                int cookie;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new ICompustageDeviceEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_HomeableAxesChangedDelegate = (ICompustageDeviceEvents_HomeableAxesChangedEventHandler) Delegate.Combine(helper.m_HomeableAxesChangedDelegate, handler);
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a homing-in-progress handler. The lazy Init and the lock work as in
        /// add_StateChanged.
        /// </summary>
        public void add_HomingInProgressChanged(ICompustageDeviceEvents_HomingInProgressChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                ICompustageDeviceEvents_SinkHelper helper;
                int cookie;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new ICompustageDeviceEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_HomingInProgressChangedDelegate = (ICompustageDeviceEvents_HomingInProgressChangedEventHandler) Delegate.Combine(helper.m_HomingInProgressChangedDelegate, handler);
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a homing-progress handler. Each add makes one more sink, so the COM source
        /// calls every advised sink for each event it raises.
        /// </summary>
        public void add_HomingProgressChanged(ICompustageDeviceEvents_HomingProgressChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                ICompustageDeviceEvents_SinkHelper helper;
                int cookie;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new ICompustageDeviceEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_HomingProgressChangedDelegate = (ICompustageDeviceEvents_HomingProgressChangedEventHandler) Delegate.Combine(helper.m_HomingProgressChangedDelegate, handler);
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvises every listed sink in add order, then releases the connection point and clears
        /// both fields. If no subscription exists, or Dispose already ran, the null check skips all
        /// COM calls. The container reference is kept, so a later add can still rebuild everything
        /// through Init.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (ICompustageDeviceEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // ReleaseComObject drops the runtime wrapper's reference. The field is nulled
                    // straight after so no later call uses the released object.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // This call sits outside the lock and runs on every Dispose call, including ones that
            // had nothing to tear down.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The cast queries the container for IConnectionPointContainer and throws
        /// InvalidCastException if it is not implemented. No other COM call happens until the first
        /// add.
        /// </summary>
        public ICompustageDeviceEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        /// <summary>
        /// Fills a 16-byte table, turns it into a Guid and asks the container for the connection
        /// point of that interface id. Callers must hold the provider lock, as every add does.
        /// ComTypes declares FindConnectionPoint without PreserveSig, so a failing HRESULT becomes
        /// an exception and leaves both fields null.
        /// </summary>
        private void Init()
        {
            Guid guid;
            IConnectionPoint point = null;
            byte[] buffer1 = new byte[0x10];
            buffer1[0] = 0x65;
            buffer1[1] = 0xb;
            buffer1[2] = 0xc1;
            buffer1[3] = 0x4c;
            buffer1[4] = 20;
            buffer1[5] = 0xa6;
            buffer1[6] = 0xc6;
            buffer1[7] = 0x40;
            buffer1[8] = 130;
            buffer1[9] = 0xd8;
            buffer1[10] = 0x74;
            buffer1[11] = 0x4a;
            buffer1[12] = 0x31;
            buffer1[13] = 0x74;
            buffer1[15] = 0xe0;
            // The Guid(byte[]) constructor requires exactly 16 bytes. It reads the first eight as
            // the three leading fields in little-endian order and the rest as-is.
            guid = new Guid(buffer1);
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out point);
            this.m_ConnectionPoint = point;
            // The list is created only together with a new connection point, keeping the two
            // fields null or non-null at the same time.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Scans the sinks in add order and unadvises only the first one whose state delegate
        /// equals the handler. A handler that was never added, or a provider with no sinks, leaves
        /// everything unchanged.
        /// </summary>
        public void remove_StateChanged(ICompustageDeviceEvents_StateChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // A null list means no subscription exists or the provider was disposed, so the
                // method returns without touching COM.
                if (this.m_aEventSinkHelpers != null)
                {
                    // count is read once before the loop. It stays usable because the loop returns
                    // right after its only RemoveAt, so shifted indexes are never visited.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                    {
                        return;
                    }
                    do
                    {
                        ICompustageDeviceEvents_SinkHelper helper = (ICompustageDeviceEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                        // Delegate Equals compares target and method. Sinks created for other
                        // events have a null field here and are skipped.
                        if ((helper.m_StateChangedDelegate != null) && helper.m_StateChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise uses the cookie stored at add time. The sink has already
                            // left the list, so a throw here would leave it advised but untracked.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count is the size before removal, so count <= 1 means the list is
                            // now empty. Example: with [A], removing A gives count 1, so the
                            // connection point is released and both fields become null. With [A,
                            // B], removing B at index 1 gives count 2, so the connection point
                            // stays for A.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink whose homed-axes delegate equals the handler, using the same scan
        /// and last-sink teardown as remove_StateChanged.
        /// </summary>
        public void remove_HomedAxesChanged(ICompustageDeviceEvents_HomedAxesChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                    {
                        return;
                    }
                    do
                    {
                        ICompustageDeviceEvents_SinkHelper helper = (ICompustageDeviceEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                        // Only sinks created by add_HomedAxesChanged have this field set, so sinks
                        // for other events never match.
                        if ((helper.m_HomedAxesChangedDelegate != null) && helper.m_HomedAxesChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes a locked-axes handler. When the removed sink was the only one, the
        /// connection point is released.
        /// </summary>
        public void remove_LockedAxesChanged(ICompustageDeviceEvents_LockedAxesChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                    {
                        return;
                    }
                    do
                    {
                        ICompustageDeviceEvents_SinkHelper helper = (ICompustageDeviceEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                        if ((helper.m_LockedAxesChangedDelegate != null) && helper.m_LockedAxesChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes a rod-state handler. If the same handler was added twice, one call removes
        /// only the earlier sink.
        /// </summary>
        public void remove_RodStateChanged(ICompustageDeviceEvents_RodStateChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                    {
                        return;
                    }
                    do
                    {
                        ICompustageDeviceEvents_SinkHelper helper = (ICompustageDeviceEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                        if ((helper.m_RodStateChangedDelegate != null) && helper.m_RodStateChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes a homeable-axes handler by cookie of the first matching sink.
        /// </summary>
        public void remove_HomeableAxesChanged(ICompustageDeviceEvents_HomeableAxesChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                    {
                        return;
                    }
                    do
                    {
                        ICompustageDeviceEvents_SinkHelper helper = (ICompustageDeviceEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                        if ((helper.m_HomeableAxesChangedDelegate != null) && helper.m_HomeableAxesChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes a homing-in-progress handler. It does nothing when the list is null or
        /// empty.
        /// </summary>
        public void remove_HomingInProgressChanged(ICompustageDeviceEvents_HomingInProgressChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                    {
                        return;
                    }
                    do
                    {
                        ICompustageDeviceEvents_SinkHelper helper = (ICompustageDeviceEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                        if ((helper.m_HomingInProgressChangedDelegate != null) && helper.m_HomingInProgressChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes a homing-progress handler. Removing the last remaining sink of any kind
        /// tears down the connection point.
        /// </summary>
        public void remove_HomingProgressChanged(ICompustageDeviceEvents_HomingProgressChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                    {
                        return;
                    }
                    do
                    {
                        ICompustageDeviceEvents_SinkHelper helper = (ICompustageDeviceEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                        if ((helper.m_HomingProgressChangedDelegate != null) && helper.m_HomingProgressChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Sinks for other device events count toward count too, so the
                            // connection point survives while any of them remain.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }

    /// <summary>
    /// Pattern-list counterpart of the device sink. COM sees it only through IPatternListEvents,
    /// and its two callbacks forward the pattern id.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IPatternListEvents_SinkHelper : IPatternListEvents
    {
        /// <summary>
        /// As with the device sink, the provider sets exactly one of these two fields per helper.
        /// </summary>
        public IPatternListEvents_OnPatternAddedEventHandler m_OnPatternAddedDelegate = null;
        public IPatternListEvents_OnPatternRemovedEventHandler m_OnPatternRemovedDelegate = null;
        /// <summary>
        /// Cookie from Advise, used later by Unadvise for this sink.
        /// </summary>
        public int m_dwCookie = 0;

        /// <summary>
        /// Only this assembly can create pattern-list sinks.
        /// </summary>
        internal IPatternListEvents_SinkHelper()
        {
        }

        /// <summary>
        /// Forwards the added pattern's id unchanged, or ignores the call when this sink holds no
        /// add handler.
        /// </summary>
        public void OnPatternAdded(int PatternID)
        {
            if (this.m_OnPatternAddedDelegate != null)
            {
                this.m_OnPatternAddedDelegate(PatternID);
            }
        }

        /// <summary>
        /// Forwards the removed pattern's id unchanged, or ignores the call when this sink holds no
        /// remove handler.
        /// </summary>
        public void OnPatternRemoved(int PatternID)
        {
            if (this.m_OnPatternRemovedDelegate != null)
            {
                this.m_OnPatternRemovedDelegate(PatternID);
            }
        }
    }

    /// <summary>
    /// Runs the same connection-point scheme as the device provider for the two pattern-list
    /// events. It uses one sink per handler, lazy Init, and a teardown when the last sink goes.
    /// </summary>
    internal sealed class IPatternListEvents_EventProvider : IPatternListEvents_Event, IDisposable
    {
        /// <summary>
        /// One sink per successful add. It is null together with m_ConnectionPoint.
        /// </summary>
        private ArrayList m_aEventSinkHelpers = null;
        private IConnectionPoint m_ConnectionPoint = null;
        /// <summary>
        /// Kept for the provider's lifetime so Init can look the connection point up again after
        /// teardown.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer = null;

        /// <summary>
        /// Creates and advises a fresh sink for a pattern-added handler. Duplicate adds produce
        /// duplicate sinks and duplicate calls.
        /// </summary>
        public void add_OnPatternAdded(IPatternListEvents_OnPatternAddedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                IPatternListEvents_SinkHelper helper;
                int cookie;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IPatternListEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Combining with a null field yields the handler itself, which is what
                // remove_OnPatternAdded compares against.
                helper.m_OnPatternAddedDelegate = (IPatternListEvents_OnPatternAddedEventHandler) Delegate.Combine(helper.m_OnPatternAddedDelegate, handler);
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Creates and advises a fresh sink for a pattern-removed handler, under the provider lock.
        /// </summary>
        public void add_OnPatternRemoved(IPatternListEvents_OnPatternRemovedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                IPatternListEvents_SinkHelper helper;
                int cookie;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IPatternListEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnPatternRemovedDelegate = (IPatternListEvents_OnPatternRemovedEventHandler) Delegate.Combine(helper.m_OnPatternRemovedDelegate, handler);
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvises every tracked sink and releases the connection point. A provider that never
        /// subscribed, or was already disposed, makes no COM calls.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IPatternListEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Casting queries the object for IConnectionPointContainer; an object without it makes
        /// this constructor throw InvalidCastException.
        /// </summary>
        public IPatternListEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        /// <summary>
        /// Builds the 16-byte interface id from the table and fetches the matching connection
        /// point. Callers hold the provider lock.
        /// </summary>
        private void Init()
        {
            Guid guid;
            IConnectionPoint point = null;
            byte[] buffer1 = new byte[0x10];
            buffer1[0] = 0x87;
            buffer1[1] = 0xb6;
            buffer1[2] = 0x71;
            buffer1[3] = 0x51;
            buffer1[4] = 0xd3;
            buffer1[5] = 0x30;
            buffer1[6] = 0xc0;
            buffer1[7] = 0x41;
            buffer1[8] = 0xbf;
            buffer1[9] = 0x31;
            buffer1[10] = 0x7b;
            buffer1[11] = 0xb3;
            buffer1[12] = 0xb5;
            buffer1[13] = 0xef;
            buffer1[14] = 0x39;
            buffer1[15] = 0x23;
            guid = new Guid(buffer1);
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out point);
            this.m_ConnectionPoint = point;
            // Starting a new empty list here keeps the list and connection point in step.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Unadvises the first sink whose pattern-added delegate equals the handler and returns. It
        /// tears down the connection point when that was the list's only sink.
        /// </summary>
        public void remove_OnPatternAdded(IPatternListEvents_OnPatternAddedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                    {
                        return;
                    }
                    do
                    {
                        IPatternListEvents_SinkHelper helper = (IPatternListEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                        if ((helper.m_OnPatternAddedDelegate != null) && helper.m_OnPatternAddedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count is the size before RemoveAt, so count <= 1 means no sinks
                            // remain.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same scan for pattern-removed handlers. A handler that matches no sink leaves the list
        /// and connection point unchanged.
        /// </summary>
        public void remove_OnPatternRemoved(IPatternListEvents_OnPatternRemovedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                    {
                        return;
                    }
                    do
                    {
                        IPatternListEvents_SinkHelper helper = (IPatternListEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                        if ((helper.m_OnPatternRemovedDelegate != null) && helper.m_OnPatternRemovedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }

    /// <summary>
    /// Sink for FibHV module events. Three callbacks carry no data and one carries an int state,
    /// each forwarded only when its delegate is set.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IFibHVModuleEvents_SinkHelper : IFibHVModuleEvents
    {
        /// <summary>
        /// Public so the code that advises this sink can assign them. A null field makes the
        /// matching callback do nothing.
        /// </summary>
        public IFibHVModuleEvents_OnVSenseChangedEventHandler m_OnVSenseChangedDelegate = null;
        public IFibHVModuleEvents_OnISenseChangedEventHandler m_OnISenseChangedDelegate = null;
        public IFibHVModuleEvents_OnEnabledChangedEventHandler m_OnEnabledChangedDelegate = null;
        public IFibHVModuleEvents_OnPointChangedEventHandler m_OnPointChangedDelegate = null;
        /// <summary>
        /// Holds the cookie from Advise, to be passed to Unadvise when this sink is disconnected.
        /// </summary>
        public int m_dwCookie = 0;

        internal IFibHVModuleEvents_SinkHelper()
        {
        }

        /// <summary>
        /// Only signals that the value changed. A handler must read the new value elsewhere because
        /// none is passed.
        /// </summary>
        public void OnVSenseChanged()
        {
            if (this.m_OnVSenseChangedDelegate != null)
            {
                this.m_OnVSenseChangedDelegate();
            }
        }

        /// <summary>
        /// Like OnVSenseChanged, a plain notification with no payload.
        /// </summary>
        public void OnISenseChanged()
        {
            if (this.m_OnISenseChangedDelegate != null)
            {
                this.m_OnISenseChangedDelegate();
            }
        }

        /// <summary>
        /// Passes the int state unchanged. No mapping to a bool or enum happens here.
        /// </summary>
        public void OnEnabledChanged(int State)
        {
            if (this.m_OnEnabledChangedDelegate != null)
            {
                this.m_OnEnabledChangedDelegate(State);
            }
        }

        /// <summary>
        /// A payload-free notification, forwarded only when a handler is attached.
        /// </summary>
        public void OnPointChanged()
        {
            if (this.m_OnPointChangedDelegate != null)
            {
                this.m_OnPointChangedDelegate();
            }
        }
    }
}
