/*
 * Connects .NET event subscriptions to a COM connection point. Each add_ method locks the provider
 * and, on first use, looks up the connection point from a weakly held container. It then registers
 * a new sink helper through Advise and appends it to a list. Each remove_ method finds the first
 * helper holding the given handler for its event, unadvises that helper's cookie and drops it. The
 * connection point and the helper list are set up together in Init and cleared together when the
 * last helper goes or when Dispose runs. Every method that touches them locks the provider
 * instance itself.
 */
namespace IOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Reflection;
    using System.Threading;

    internal sealed partial class IEnergyFilterEvents3_EventProvider : IEnergyFilterEvents3_Event, IDisposable
    {
        /// <summary>
        /// Holds the container weakly, so this provider does not keep the COM object alive. Init
        /// reads Target each time it runs. If the container has been collected by then, Target is
        /// null and the FindConnectionPoint call on it throws NullReferenceException.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add call, across all events, in the order the calls
        /// were made. It is null until Init runs, and null again after the last helper is removed
        /// or after Dispose. The remove methods treat null as having nothing to remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Shared by every helper in the list. The add methods take null here to mean the provider
        /// is not set up and must call Init first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Only stores the container, and no COM call happens until the first handler is added. The
        /// cast runs here, so an object that does not implement IConnectionPointContainer makes the
        /// constructor throw InvalidCastException.
        /// </summary>
        public IEnergyFilterEvents3_EventProvider(object connectionPointContainer)
        {
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) connectionPointContainer, false);
        }

        /// <summary>
        /// Gives the handler its own new sink helper and its own Advise cookie. Adding the same
        /// handler twice therefore creates two helpers with two cookies, and each remove call takes
        /// away only one of them.
        /// </summary>
        public void add_ActiveDriftTubeSettingChanged(IEnergyFilterEvents3_ActiveDriftTubeSettingChangedEventHandler handler)
        {
            IEnergyFilterEvents3_SinkHelper helper;
            int cookie;
            // Set by Monitor.Enter only once the lock is actually held, so the finally block exits
            // the monitor only if it was entered.
            bool lockTaken = false;
            try
            {
                // Dispose locks the same object through a lock statement. Init therefore cannot
                // run twice at once, and the list never changes while Dispose walks it.
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    // Runs on the first subscription, and again on the first subscription after
                    // the list was emptied or the provider was disposed. Both of those leave
                    // m_ConnectionPoint null.
                    this.Init();
                }
                helper = new IEnergyFilterEvents3_SinkHelper();
                cookie = 0;
                // Advise registers the helper as the sink and returns the cookie that Unadvise
                // needs later. If Advise throws, the helper never reaches the list, the exception
                // goes to the subscriber, and the finally block still releases the lock.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                // Stored on the helper because the remove methods and Dispose reach the cookie
                // only through the helper.
                helper.m_dwCookie = cookie;
                helper.m_ActiveDriftTubeSettingChangedDelegate = handler;
                // Appended last, so a helper enters the list only after Advise has succeeded.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                // Without this check, a failed Enter would lead to Exit on a monitor this thread
                // does not own, and that throws SynchronizationLockException.
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Uses the same sequence as the other add methods. The only event-specific step is which
        /// delegate field on the new helper gets the handler. A null handler is not rejected: the
        /// helper is still advised and stored, with a null field. Because the remove methods skip
        /// helpers whose field is null, that registration stays until Dispose.
        /// </summary>
        public void add_ApertureChanged(IEnergyFilterEvents3_ApertureChangedEventHandler handler)
        {
            IEnergyFilterEvents3_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // A new helper every time, so no helper is ever shared between two handlers or two
                // events.
                helper = new IEnergyFilterEvents3_SinkHelper();
                cookie = 0;
                // The zero set just above is always overwritten, because Advise returns the cookie
                // through an out parameter.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ApertureChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Example: on an empty provider, the first add of any event runs Init, gets cookie c1 and
        /// leaves one helper in the list. A second add, for this or any other event, skips Init,
        /// gets its own cookie c2 and leaves two helpers.
        /// </summary>
        public void add_DispersionChanged(IEnergyFilterEvents3_DispersionChangedEventHandler handler)
        {
            IEnergyFilterEvents3_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IEnergyFilterEvents3_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DispersionChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Add calls for different events share the one connection point and the one list. A
        /// helper's event can be told apart only by which of its delegate fields is set.
        /// </summary>
        public void add_HighTensionEnergyShiftChanged(IEnergyFilterEvents3_HighTensionEnergyShiftChangedEventHandler handler)
        {
            IEnergyFilterEvents3_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IEnergyFilterEvents3_SinkHelper();
                cookie = 0;
                // Each successful Advise here means one more sink is registered on the shared
                // connection point.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_HighTensionEnergyShiftChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// If Init throws, the exception reaches the subscriber and m_ConnectionPoint stays null,
        /// so the next add tries Init again. Init throws either because the container was collected
        /// or because the container has no connection point for the identifier.
        /// </summary>
        public void add_HighTensionEnergyShiftIsAvailableChanged(IEnergyFilterEvents3_HighTensionEnergyShiftIsAvailableChangedEventHandler handler)
        {
            IEnergyFilterEvents3_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IEnergyFilterEvents3_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_HighTensionEnergyShiftIsAvailableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The lock is taken with Monitor.Enter and a lockTaken flag, not a lock statement. It is
        /// still the same object, this, so it excludes the same callers as the lock in Dispose.
        /// </summary>
        public void add_HighTensionEnergyShiftSettled(IEnergyFilterEvents3_HighTensionEnergyShiftSettledEventHandler handler)
        {
            IEnergyFilterEvents3_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IEnergyFilterEvents3_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_HighTensionEnergyShiftSettledDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers the handler through the shared add sequence: lock, set up if needed, create a
        /// helper, Advise, record the cookie and delegate, then append to the list.
        /// </summary>
        public void add_IlluminateDetectorUniformlyChanged(IEnergyFilterEvents3_IlluminateDetectorUniformlyChangedEventHandler handler)
        {
            IEnergyFilterEvents3_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IEnergyFilterEvents3_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_IlluminateDetectorUniformlyChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Advise is called while the lock is held, so subscribers and removers on other threads
        /// wait until the COM call returns.
        /// </summary>
        public void add_IsAvailableChanged(IEnergyFilterEvents3_IsAvailableChangedEventHandler handler)
        {
            IEnergyFilterEvents3_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IEnergyFilterEvents3_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_IsAvailableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Works after Dispose too: Dispose left m_ConnectionPoint null, so this call runs Init
        /// again against the container, as long as the container has not been collected.
        /// </summary>
        public void add_MagnificationChanged(IEnergyFilterEvents3_MagnificationChangedEventHandler handler)
        {
            IEnergyFilterEvents3_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IEnergyFilterEvents3_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MagnificationChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The list grows by one per successful call. Nothing here checks whether the handler is
        /// already registered for this or any other event.
        /// </summary>
        public void add_ModeChanged(IEnergyFilterEvents3_ModeChangedEventHandler handler)
        {
            IEnergyFilterEvents3_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IEnergyFilterEvents3_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ModeChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The cookie and the delegate are written onto the helper after Advise returns, because
        /// the cookie exists only once Advise has run.
        /// </summary>
        public void add_PrismEnergyShiftChanged(IEnergyFilterEvents3_PrismEnergyShiftChangedEventHandler handler)
        {
            IEnergyFilterEvents3_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IEnergyFilterEvents3_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_PrismEnergyShiftChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Stores the handler in the supported-dispersions field of a new helper, and otherwise
        /// follows the shared add sequence unchanged.
        /// </summary>
        public void add_SupportedDispersionsChanged(IEnergyFilterEvents3_SupportedDispersionsChangedEventHandler handler)
        {
            IEnergyFilterEvents3_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IEnergyFilterEvents3_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SupportedDispersionsChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// As with every add method, the lock is released in finally, whether setup, Advise or the
        /// list append fails or succeeds.
        /// </summary>
        public void add_SupportedMagnificationsChanged(IEnergyFilterEvents3_SupportedMagnificationsChangedEventHandler handler)
        {
            IEnergyFilterEvents3_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IEnergyFilterEvents3_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SupportedMagnificationsChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Stores the handler in the supported-modes field. Only remove_SupportedModesChanged looks
        /// at that field, so only that method can undo this registration one by one.
        /// </summary>
        public void add_SupportedModesChanged(IEnergyFilterEvents3_SupportedModesChangedEventHandler handler)
        {
            IEnergyFilterEvents3_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IEnergyFilterEvents3_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SupportedModesChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The last of the add methods, and identical in structure to the others. A helper created
        /// here carries only the supports-uniform-illumination delegate.
        /// </summary>
        public void add_SupportsIlluminateDetectorUniformlyChanged(IEnergyFilterEvents3_SupportsIlluminateDetectorUniformlyChangedEventHandler handler)
        {
            IEnergyFilterEvents3_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IEnergyFilterEvents3_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SupportsIlluminateDetectorUniformlyChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unadvises every helper, whatever its event, then releases the connection point and nulls
        /// both fields. Afterwards the remove methods do nothing, and the next add starts over with
        /// Init. If nothing is subscribed, the block is skipped and only SuppressFinalize runs,
        /// which is also what a second Dispose does.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    // Each helper is unadvised with its own cookie. The helpers are not taken out
                    // of the list one by one because the whole list is dropped right after.
                    foreach (IEnergyFilterEvents3_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // ReleaseComObject decrements the reference count of the runtime callable
                    // wrapper around the connection point. It comes after the Unadvise calls
                    // because they all go through that same object.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock, including when there was nothing to tear down. It asks the
            // runtime not to finalize this instance.
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Called only from the add methods, with the lock held and m_ConnectionPoint null. It asks
        /// the container for the connection point matching a fixed interface identifier, then
        /// starts a new, empty helper list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            byte[] guidBytes;
            Guid interfaceId;
            // The Guid(byte[]) constructor reads the first three groups of these 16 bytes in
            // little-endian order. The array must stay byte for byte as it is, because the
            // container matches the connection point on this identifier.
            guidBytes = new byte[] { 0xea, 0xb8, 0x16, 0x89, 0xa1, 0x30, 0x6a, 0x43, 0xad, 0xa0, 0xd4, 0x65, 0x5d, 0x5a, 0xa5, 0x50 };
            interfaceId = new Guid(guidBytes);
            ((IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref interfaceId, out connectionPoint);
            // Assigned only after FindConnectionPoint returns, so a throw leaves the provider not
            // set up and the list untouched.
            this.m_ConnectionPoint = connectionPoint;
            // Started empty. The calling add method appends the first helper right after Init
            // returns.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Removes one registration of the handler for this event. It scans the helpers in order
        /// and takes the first one whose drift-tube delegate is set and equal to the handler.
        /// Helpers for other events are skipped because their field for this event is null, even
        /// when they hold the same delegate. If no helper matches, or nothing is subscribed, the
        /// call changes nothing.
        /// </summary>
        public void remove_ActiveDriftTubeSettingChanged(IEnergyFilterEvents3_ActiveDriftTubeSettingChangedEventHandler handler)
        {
            int count;
            IEnergyFilterEvents3_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                // A null list means nothing was ever subscribed, the last helper was removed, or
                // Dispose ran. In each case the connection point is not touched.
                if (this.m_aEventSinkHelpers != null)
                {
                    // Taken before the loop. It stays a valid bound because the loop breaks right
                    // after the single RemoveAt, so no index is read once the list has shrunk.
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        helper = (IEnergyFilterEvents3_SinkHelper) this.m_aEventSinkHelpers[index];
                        // Delegate equality compares target and method. A new delegate instance
                        // made from the same method on the same object therefore still matches the
                        // stored one.
                        if (helper.m_ActiveDriftTubeSettingChangedDelegate != null && helper.m_ActiveDriftTubeSettingChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // The cookie saved at Advise time tells the connection point which
                            // sink to drop.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count is the size before removal, so count <= 1 means this helper
                            // was the only one in the list. Example: with two helpers, removing
                            // one sees count 2 and keeps the connection point; removing the other
                            // sees count 1 and tears it down.
                            if (count <= 1)
                            {
                                // Matches Dispose: release the connection point and null both
                                // fields, so the next add runs Init again.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Only one registration goes per call, the earliest match in the order
                            // of the add calls.
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Matches only on the aperture field. A handler added twice needs two calls to go away
        /// completely, and each call takes the earliest registration that remains.
        /// </summary>
        public void remove_ApertureChanged(IEnergyFilterEvents3_ApertureChangedEventHandler handler)
        {
            int count;
            IEnergyFilterEvents3_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        helper = (IEnergyFilterEvents3_SinkHelper) this.m_aEventSinkHelpers[index];
                        if (helper.m_ApertureChangedDelegate != null && helper.m_ApertureChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Example: the list holds [helper A with aperture handler h1, helper B with dispersion
        /// handler h2], and this is called with h2. Index 0 is skipped because A's dispersion field
        /// is null. Index 1 matches, and since count is 2 the connection point is kept.
        /// </summary>
        public void remove_DispersionChanged(IEnergyFilterEvents3_DispersionChangedEventHandler handler)
        {
            int count;
            IEnergyFilterEvents3_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        helper = (IEnergyFilterEvents3_SinkHelper) this.m_aEventSinkHelpers[index];
                        if (helper.m_DispersionChangedDelegate != null && helper.m_DispersionChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Passing null does nothing. A helper with a null field for this event is skipped before
        /// Equals is called, and a helper with a set field never equals a null handler.
        /// </summary>
        public void remove_HighTensionEnergyShiftChanged(IEnergyFilterEvents3_HighTensionEnergyShiftChangedEventHandler handler)
        {
            int count;
            IEnergyFilterEvents3_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        helper = (IEnergyFilterEvents3_SinkHelper) this.m_aEventSinkHelpers[index];
                        if (helper.m_HighTensionEnergyShiftChangedDelegate != null && helper.m_HighTensionEnergyShiftChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Runs under the same instance lock as the add methods and Dispose, so it never sees a
        /// list that another thread is changing.
        /// </summary>
        public void remove_HighTensionEnergyShiftIsAvailableChanged(IEnergyFilterEvents3_HighTensionEnergyShiftIsAvailableChangedEventHandler handler)
        {
            int count;
            IEnergyFilterEvents3_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        helper = (IEnergyFilterEvents3_SinkHelper) this.m_aEventSinkHelpers[index];
                        if (helper.m_HighTensionEnergyShiftIsAvailableChangedDelegate != null && helper.m_HighTensionEnergyShiftIsAvailableChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removing the last helper of any event here returns the provider to the state it had
        /// after construction: no connection point and no list.
        /// </summary>
        public void remove_HighTensionEnergyShiftSettled(IEnergyFilterEvents3_HighTensionEnergyShiftSettledEventHandler handler)
        {
            int count;
            IEnergyFilterEvents3_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        helper = (IEnergyFilterEvents3_SinkHelper) this.m_aEventSinkHelpers[index];
                        if (helper.m_HighTensionEnergyShiftSettledDelegate != null && helper.m_HighTensionEnergyShiftSettledDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removing a handler for one event can release the connection point that all events share.
        /// That happens only when this was the last helper of all, since count is the size of the
        /// whole list.
        /// </summary>
        public void remove_IlluminateDetectorUniformlyChanged(IEnergyFilterEvents3_IlluminateDetectorUniformlyChangedEventHandler handler)
        {
            int count;
            IEnergyFilterEvents3_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        helper = (IEnergyFilterEvents3_SinkHelper) this.m_aEventSinkHelpers[index];
                        if (helper.m_IlluminateDetectorUniformlyChangedDelegate != null && helper.m_IlluminateDetectorUniformlyChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// After Dispose the list is null, so this returns without error and without touching COM.
        /// </summary>
        public void remove_IsAvailableChanged(IEnergyFilterEvents3_IsAvailableChangedEventHandler handler)
        {
            int count;
            IEnergyFilterEvents3_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        helper = (IEnergyFilterEvents3_SinkHelper) this.m_aEventSinkHelpers[index];
                        if (helper.m_IsAvailableChangedDelegate != null && helper.m_IsAvailableChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The scan is linear in the total number of helpers across every event, not just those for
        /// magnification changes.
        /// </summary>
        public void remove_MagnificationChanged(IEnergyFilterEvents3_MagnificationChangedEventHandler handler)
        {
            int count;
            IEnergyFilterEvents3_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        helper = (IEnergyFilterEvents3_SinkHelper) this.m_aEventSinkHelpers[index];
                        if (helper.m_MagnificationChangedDelegate != null && helper.m_MagnificationChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Example: handler h added three times for mode changes gives helpers at indices 0, 1 and
        /// 2. The first call removes index 0 with count 3. The second removes the new index 0 with
        /// count 2. The third sees count 1 and releases the connection point.
        /// </summary>
        public void remove_ModeChanged(IEnergyFilterEvents3_ModeChangedEventHandler handler)
        {
            int count;
            IEnergyFilterEvents3_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        helper = (IEnergyFilterEvents3_SinkHelper) this.m_aEventSinkHelpers[index];
                        if (helper.m_ModeChangedDelegate != null && helper.m_ModeChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The helper is taken out of the list before its cookie is passed to Unadvise. The local
        /// variable keeps the cookie reachable after the RemoveAt.
        /// </summary>
        public void remove_PrismEnergyShiftChanged(IEnergyFilterEvents3_PrismEnergyShiftChangedEventHandler handler)
        {
            int count;
            IEnergyFilterEvents3_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        helper = (IEnergyFilterEvents3_SinkHelper) this.m_aEventSinkHelpers[index];
                        if (helper.m_PrismEnergyShiftChangedDelegate != null && helper.m_PrismEnergyShiftChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Matches only on the supported-dispersions field, and otherwise follows the same removal
        /// and last-helper tear-down as the other remove methods.
        /// </summary>
        public void remove_SupportedDispersionsChanged(IEnergyFilterEvents3_SupportedDispersionsChangedEventHandler handler)
        {
            int count;
            IEnergyFilterEvents3_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        helper = (IEnergyFilterEvents3_SinkHelper) this.m_aEventSinkHelpers[index];
                        if (helper.m_SupportedDispersionsChangedDelegate != null && helper.m_SupportedDispersionsChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// A handler added for supported-magnification changes can be removed only by this method
        /// or by Dispose.
        /// </summary>
        public void remove_SupportedMagnificationsChanged(IEnergyFilterEvents3_SupportedMagnificationsChangedEventHandler handler)
        {
            int count;
            IEnergyFilterEvents3_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        helper = (IEnergyFilterEvents3_SinkHelper) this.m_aEventSinkHelpers[index];
                        if (helper.m_SupportedMagnificationsChangedDelegate != null && helper.m_SupportedMagnificationsChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Example: with one helper for supported modes holding h, calling this with a different
        /// handler h2 scans index 0, finds the delegates unequal, and leaves the list and the
        /// connection point as they were.
        /// </summary>
        public void remove_SupportedModesChanged(IEnergyFilterEvents3_SupportedModesChangedEventHandler handler)
        {
            int count;
            IEnergyFilterEvents3_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        helper = (IEnergyFilterEvents3_SinkHelper) this.m_aEventSinkHelpers[index];
                        if (helper.m_SupportedModesChangedDelegate != null && helper.m_SupportedModesChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The last of the remove methods, and identical in structure to the others. It matches on
        /// the supports-uniform-illumination field.
        /// </summary>
        public void remove_SupportsIlluminateDetectorUniformlyChanged(IEnergyFilterEvents3_SupportsIlluminateDetectorUniformlyChangedEventHandler handler)
        {
            int count;
            IEnergyFilterEvents3_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        helper = (IEnergyFilterEvents3_SinkHelper) this.m_aEventSinkHelpers[index];
                        if (helper.m_SupportsIlluminateDetectorUniformlyChangedDelegate != null && helper.m_SupportsIlluminateDetectorUniformlyChangedDelegate.Equals(handler))
                        {
                            // index is the position of the match, and nothing after it in the loop
                            // depends on later positions, because of the break below.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                // Reached only when this helper was the single entry. The list is
                                // already empty at this point, so nulling it loses no
                                // registrations.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
    }
}
