/*
 * Turns COM connection-point events into .NET delegate calls for calibration, FRU info, EDX trace
 * export and EDX trace objects. Each provider keeps a weak reference to its COM object, finds the
 * event connection point on the first add, and for every add creates a fresh sink helper, Advises
 * it and keeps it with its cookie in a list. A remove finds the first helper whose delegate equals
 * the handler and Unadvises it. Removing the last helper, or calling Dispose, releases the
 * connection point so a later add starts over. Sink helpers implement the COM event interfaces and
 * pass each callback to their delegate; add, remove and Dispose all lock on the provider instance.
 */
#pragma warning disable 1591

namespace Iom4AcquisitionServiceRCW {

    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class ICalibrationEvents_EventProvider : ICalibrationEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak, so the provider does not keep the COM object alive; Init reads Target only when
        /// the first handler is added.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add, in add order. It is null before the first add
        /// and again after the last remove or Dispose.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no subscription is active. The add methods check it to decide whether Init
        /// must run, and Dispose checks it to decide whether anything needs unadvising.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the interface ID built from the byte array and starts
        /// an empty helper list. It runs only while the monitor is held and the connection point is
        /// null, so the list and connection point are always set and cleared together.
        /// </summary>
        private void Init()
        {
            IConnectionPoint point = null;
            Guid guid = new Guid(new byte[] { 0x1a, 0xe4, 0xda, 0x18, 0x3b, 0x17, 0x57, 0x4d, 0xb7, 0xdb, 120, 0xf1, 0x58, 0xd5, 0xca, 0xe4 });
            ((IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out point);
            this.m_ConnectionPoint = point;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Every call creates its own helper and Advise, even for a handler already added. Adding
        /// the same handler twice therefore yields two helpers and two cookies, and it takes two
        /// removes to cut both.
        /// </summary>
        public void add_StatusChanged(ICalibrationEvents_StatusChangedEventHandler handler)
        {
            ICalibrationEvents_SinkHelper helper;
            int cookie;
            // Locks on the provider itself, so add, remove and Dispose on one provider run one at
            // a time.
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new ICalibrationEvents_SinkHelper();
                // The cookie identifies this sink's connection, and Unadvise needs it later to cut
                // exactly this one, so it is stored on the helper.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only the StatusChanged field is set on this helper. The other add methods each
                // set a different field on their own helper, so one helper serves one event.
                helper.m_StatusChangedDelegate = (ICalibrationEvents_StatusChangedEventHandler) Delegate.Combine(helper.m_StatusChangedDelegate, handler);
                // The helper joins the list only after Advise succeeds; if Advise throws, the list
                // is unchanged and finally still releases the lock.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same sequence as add_StatusChanged, with the helper carrying the precondition handler.
        /// </summary>
        public void add_PreconditionStatusChanged(ICalibrationEvents_PreconditionStatusChangedEventHandler handler)
        {
            ICalibrationEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new ICalibrationEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_PreconditionStatusChangedDelegate = (ICalibrationEvents_PreconditionStatusChangedEventHandler) Delegate.Combine(helper.m_PreconditionStatusChangedDelegate, handler);
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void add_ProgressChanged(ICalibrationEvents_ProgressChangedEventHandler handler)
        {
            ICalibrationEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new ICalibrationEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The ProgressChanged field is the one remove_ProgressChanged later compares
                // against.
                helper.m_ProgressChangedDelegate = (ICalibrationEvents_ProgressChangedEventHandler) Delegate.Combine(helper.m_ProgressChangedDelegate, handler);
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void add_ProgressInfoChanged(ICalibrationEvents_ProgressInfoChangedEventHandler handler)
        {
            ICalibrationEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new ICalibrationEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Set after Advise, so a callback that arrives between Advise and this line finds
                // no delegate and is dropped by the helper.
                helper.m_ProgressInfoChangedDelegate = (ICalibrationEvents_ProgressInfoChangedEventHandler) Delegate.Combine(helper.m_ProgressInfoChangedDelegate, handler);
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the object is not a connection point container.
        /// Nothing is connected until the first add.
        /// </summary>
        public ICalibrationEvents_EventProvider(object objCalibrationCLR)
        {
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) objCalibrationCLR);
        }

        /// <summary>
        /// Searches the helpers in add order and removes only the first one whose StatusChanged
        /// delegate equals handler, meaning the same target and method. The null check skips
        /// helpers set up for other events, and a null list or no match is a silent no-op.
        /// </summary>
        public void remove_StatusChanged(ICalibrationEvents_StatusChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // count is read before the removal, so it includes the helper being removed.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            ICalibrationEvents_SinkHelper helper = (ICalibrationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_StatusChangedDelegate != null) && helper.m_StatusChangedDelegate.Equals(handler))
                            {
                                // The break right after RemoveAt keeps the loop from stepping on
                                // through the shortened list with stale indexes.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: with three helpers count is 3, so the connection point
                                // stays for the two left. With one helper count is 1 and the last
                                // subscription is gone.
                                if (count > 1)
                                {
                                    break;
                                }
                                // Releasing the connection point and nulling it and the list
                                // returns the provider to its initial state, so the next add runs
                                // Init again.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search as remove_StatusChanged, matching on the precondition delegate. Helpers for
        /// all four events share one list and one connection point, so only removing the very last
        /// helper of any kind releases it.
        /// </summary>
        public void remove_PreconditionStatusChanged(ICalibrationEvents_PreconditionStatusChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            ICalibrationEvents_SinkHelper helper = (ICalibrationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_PreconditionStatusChangedDelegate != null) && helper.m_PreconditionStatusChangedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search, matching on the ProgressChanged delegate.
        /// </summary>
        public void remove_ProgressChanged(ICalibrationEvents_ProgressChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            ICalibrationEvents_SinkHelper helper = (ICalibrationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_ProgressChangedDelegate != null) && helper.m_ProgressChangedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search, matching on the ProgressInfoChanged delegate.
        /// </summary>
        public void remove_ProgressInfoChanged(ICalibrationEvents_ProgressInfoChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            ICalibrationEvents_SinkHelper helper = (ICalibrationEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_ProgressInfoChangedDelegate != null) && helper.m_ProgressInfoChangedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvises every remaining helper by its cookie, then releases the connection point. The
        /// null check makes a second Dispose, or one before any add, do nothing. lock (this) takes
        /// the same monitor as add and remove, so it cannot interleave with them.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (ICalibrationEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }

    internal sealed partial class IFruInfoEvents_EventProvider : IFruInfoEvents_Event, IDisposable
    {
        /// <summary>
        /// Same roles as in the calibration provider: weak container reference, helper list and
        /// connection point found on demand.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint point = null;
            // The interface ID passed to FindConnectionPoint selects which of the container's
            // connection points this provider attaches to.
            Guid guid = new Guid(new byte[] { 6, 0x87, 0x92, 0x4d, 0xff, 0x9b, 0x47, 0x48, 0xa5, 0xf3, 0xb9, 0xa4, 0xbb, 0x4e, 250, 0x23 });
            ((IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out point);
            this.m_ConnectionPoint = point;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// This provider has a single event, so every helper in its list carries a FruInfoChanged
        /// delegate.
        /// </summary>
        public void add_FruInfoChanged(IFruInfoEvents_FruInfoChangedEventHandler handler)
        {
            IFruInfoEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IFruInfoEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_FruInfoChangedDelegate = (IFruInfoEvents_FruInfoChangedEventHandler) Delegate.Combine(helper.m_FruInfoChangedDelegate, handler);
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Casting here fails at once if the object has no connection points, rather than at the
        /// first add.
        /// </summary>
        public IFruInfoEvents_EventProvider(object objFruInfoCLR)
        {
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) objFruInfoCLR);
        }

        /// <summary>
        /// Removes the first helper whose delegate equals handler. When it was the only helper
        /// (count 1), the connection point is released and the list dropped.
        /// </summary>
        public void remove_FruInfoChanged(IFruInfoEvents_FruInfoChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            IFruInfoEvents_SinkHelper helper = (IFruInfoEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_FruInfoChangedDelegate != null) && helper.m_FruInfoChangedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Cuts all remaining subscriptions by cookie and releases the connection point; repeated
        /// calls do nothing.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (IFruInfoEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }

    internal sealed partial class IEdxTraceExportEvents_EventProvider : IEdxTraceExportEvents_Event, IDisposable
    {
        private WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Same lazy lookup as the other providers, with this provider's own interface ID.
        /// </summary>
        private void Init()
        {
            IConnectionPoint point = null;
            Guid guid = new Guid(new byte[] { 0xb2, 0x42, 0xdd, 0x97, 8, 0xf5, 0x90, 0x48, 0x83, 0x1d, 0xe8, 182, 0xd1, 180, 0x69, 0xd9 });
            ((IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out point);
            this.m_ConnectionPoint = point;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each add gets its own helper and cookie, so IsBusyChanged handlers are removed one
        /// subscription at a time.
        /// </summary>
        public void add_IsBusyChanged(IEdxTraceExportEvents_IsBusyChangedEventHandler handler)
        {
            IEdxTraceExportEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IEdxTraceExportEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_IsBusyChangedDelegate = (IEdxTraceExportEvents_IsBusyChangedEventHandler) Delegate.Combine(helper.m_IsBusyChangedDelegate, handler);
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Holds the export object weakly; nothing is connected until the first add.
        /// </summary>
        public IEdxTraceExportEvents_EventProvider(object objEdxTraceExportCLR)
        {
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) objEdxTraceExportCLR);
        }

        /// <summary>
        /// Matches on the IsBusyChanged delegate; removing the sole helper releases the connection
        /// point so the next add starts with Init.
        /// </summary>
        public void remove_IsBusyChanged(IEdxTraceExportEvents_IsBusyChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            IEdxTraceExportEvents_SinkHelper helper = (IEdxTraceExportEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_IsBusyChangedDelegate != null) && helper.m_IsBusyChangedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvises each helper still listed, then releases the connection point; a no-op when
        /// nothing is connected.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (IEdxTraceExportEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }

    internal sealed partial class IEdxTraceEvents_EventProvider : IEdxTraceEvents_Event, IDisposable
    {
        private WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the trace object's connection point; runs under the monitor only when no
        /// connection point is held.
        /// </summary>
        private void Init()
        {
            IConnectionPoint point = null;
            Guid guid = new Guid(new byte[] { 0x17, 0xda, 0x95, 0x75, 0xa3, 0x59, 20, 0x4d, 0x80, 0x2d, 0xc7, 0x72, 0x80, 0x75, 0x8a, 230 });
            ((IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out point);
            this.m_ConnectionPoint = point;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// One helper and one Advise per call, cookie kept on the helper for the matching remove.
        /// </summary>
        public void add_IsBusyChanged(IEdxTraceEvents_IsBusyChangedEventHandler handler)
        {
            IEdxTraceEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IEdxTraceEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_IsBusyChangedDelegate = (IEdxTraceEvents_IsBusyChangedEventHandler) Delegate.Combine(helper.m_IsBusyChangedDelegate, handler);
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Holds the trace object weakly and casts it to a connection point container up front.
        /// </summary>
        public IEdxTraceEvents_EventProvider(object objEdxTraceCLR)
        {
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) objEdxTraceCLR);
        }

        /// <summary>
        /// Removes the first helper whose IsBusyChanged delegate equals handler; count 1 means it
        /// was the last, so the connection point is released.
        /// </summary>
        public void remove_IsBusyChanged(IEdxTraceEvents_IsBusyChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            IEdxTraceEvents_SinkHelper helper = (IEdxTraceEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_IsBusyChangedDelegate != null) && helper.m_IsBusyChangedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same teardown as the other providers: unadvise all by cookie, release, then null both
        /// fields.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (IEdxTraceEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Sink handed to Advise: the COM object calls IsBusyChanged on it through IEdxTraceEvents, and
    /// it forwards isBusy to its one delegate. ClassInterface None exposes only the event
    /// interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IEdxTraceEvents_SinkHelper : IEdxTraceEvents
    {
        /// <summary>
        /// Cookie from Advise, kept so the provider can Unadvise this exact sink; 0 until the
        /// provider sets it.
        /// </summary>
        public int m_dwCookie;
        public IEdxTraceEvents_IsBusyChangedEventHandler m_IsBusyChangedDelegate;

        internal IEdxTraceEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_IsBusyChangedDelegate = null;
        }

        /// <summary>
        /// Does nothing when no delegate is set, so a callback with no handler is dropped rather
        /// than throwing NullReferenceException.
        /// </summary>
        public void IsBusyChanged(bool isBusy)
        {
            if (this.m_IsBusyChangedDelegate != null)
            {
                this.m_IsBusyChangedDelegate(isBusy);
            }
        }
    }

    /// <summary>
    /// Same forwarding as IEdxTraceEvents_SinkHelper, for the export object's IsBusyChanged.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IEdxTraceExportEvents_SinkHelper : IEdxTraceExportEvents
    {
        public int m_dwCookie;
        public IEdxTraceExportEvents_IsBusyChangedEventHandler m_IsBusyChangedDelegate;

        internal IEdxTraceExportEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_IsBusyChangedDelegate = null;
        }

        /// <summary>
        /// The null check drops a callback that arrives before the provider has stored the handler.
        /// </summary>
        public void IsBusyChanged(bool isBusy)
        {
            if (this.m_IsBusyChangedDelegate != null)
            {
                this.m_IsBusyChangedDelegate(isBusy);
            }
        }
    }

    /// <summary>
    /// Forwards the parameterless FruInfoChanged callback; the provider's remove compares this
    /// helper's delegate against the handler.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IFruInfoEvents_SinkHelper : IFruInfoEvents
    {
        public int m_dwCookie;
        public IFruInfoEvents_FruInfoChangedEventHandler m_FruInfoChangedDelegate;

        internal IFruInfoEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_FruInfoChangedDelegate = null;
        }

        /// <summary>
        /// The null check guards against a callback arriving when no handler has been combined in.
        /// </summary>
        public void FruInfoChanged()
        {
            if (this.m_FruInfoChangedDelegate != null)
            {
                this.m_FruInfoChangedDelegate();
            }
        }
    }
}
