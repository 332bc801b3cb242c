/*
 * Connects COM connection-point event interfaces to .NET delegates for job progress, shutter
 * assignment override, shutter assignment information, auto beam blank, reference information and
 * available segments events. Each event provider keeps a weak reference to a connection-point
 * container. When the first handler is added, Init finds the connection point. Each later add
 * creates one sink helper, registers it with Advise and stores the returned cookie in that sink.
 * When the COM source raises an event, it calls the sink's interface method, which forwards to the
 * stored delegate if one is set. Removing the last handler, or calling Dispose, unadvises,
 * releases the connection point and returns the provider to its unconnected state, so a later add
 * runs Init again.
 */
#pragma warning disable CS1591

namespace Iom4AcquisitionRCW
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// The connection point receives this object as the event sink, and ClassInterfaceType.None
    /// exposes only the event interface to COM. Providers create one instance per added handler, so
    /// an instance normally has just one of its two delegates set and quietly ignores calls for the
    /// other event.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IJobProgressEvents_SinkHelper : IJobProgressEvents
    {
        /// <summary>
        /// Set by add_JobStateChanged right after Advise. While it stays null, JobStateChanged does
        /// nothing for this sink.
        /// </summary>
        public IJobProgressEvents_JobStateChangedEventHandler m_JobStateChangedDelegate;

        public IJobProgressEvents_TransferSizeIsKnownEventHandler m_TransferSizeIsKnownDelegate;

        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this sink. Unadvise needs exactly this
        /// value to disconnect the sink, so it stays with the sink until removal.
        /// </summary>
        public int m_dwCookie;

        public void JobStateChanged(JobState newState)
        {
            // The field is read once into a local, so clearing the field between the null test and
            // the call cannot turn the invocation into a null call.
            IJobProgressEvents_JobStateChangedEventHandler jobStateChangedDelegate = m_JobStateChangedDelegate;
            if (jobStateChangedDelegate == null)
                return;

            jobStateChangedDelegate(newState);
        }

        /// <summary>
        /// Has no arguments to forward; it only signals the stored delegate when one is present.
        /// </summary>
        public void TransferSizeIsKnown()
        {
            IJobProgressEvents_TransferSizeIsKnownEventHandler
                transferSizeIsKnownDelegate = m_TransferSizeIsKnownDelegate;
            if (transferSizeIsKnownDelegate == null)
                return;

            transferSizeIsKnownDelegate();
        }

        /// <summary>
        /// Only providers in this assembly can construct a sink. The cookie and delegates start
        /// empty and are filled after Advise succeeds.
        /// </summary>
        internal IJobProgressEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_JobStateChangedDelegate = null;
            m_TransferSizeIsKnownDelegate = null;
        }
    }

    internal sealed partial class IJobProgressEvents_EventProvider : IJobProgressEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak with trackResurrection false, so the provider does not keep the COM source alive.
        /// Init reads Target, so the source must still be reachable when the first handler is
        /// added; a collected target gives null and the interface call fails.
        /// </summary>
        private readonly WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// Advised sinks in the order they were added, for both event kinds. It is null before Init
        /// and again after the last removal or Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// A null value means not connected. The add methods test it to decide whether to call
        /// Init, and the teardown paths set it back to null.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Asks the container for the connection point of the job progress event interface and
        /// starts an empty sink list. Both fields are set only after FindConnectionPoint returns,
        /// so a failing lookup leaves the provider unconnected.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connPt = null;
            // These bytes form the interface ID passed to FindConnectionPoint; any change selects
            // a different connection point.
            Guid IID_IJobProgressEvents = new Guid(new byte[] { 66, 136, 232, 62, 230, 89, 1, 71, 134, 196, 174, 163, 27, 75, 246, 152 });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref IID_IJobProgressEvents, out connPt);
            m_ConnectionPoint = connPt;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// The provider lock is held across Init, Advise and the list insertion, so concurrent
        /// adds, removes and Dispose always see a matching connection point and list.
        /// </summary>
        public void add_JobStateChanged(IJobProgressEvents_JobStateChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                IJobProgressEvents_SinkHelper aSinkHelper = new IJobProgressEvents_SinkHelper();
                int dwCookie = 0;
                // Advise runs before the delegate is stored. An event raised in between reaches a
                // sink with a null delegate, and the sink's null check drops it.
                m_ConnectionPoint.Advise(aSinkHelper, out dwCookie);
                aSinkHelper.m_dwCookie = dwCookie;
                aSinkHelper.m_JobStateChangedDelegate = handler;
                // Every add creates a new sink, so adding the same handler twice advises twice and
                // the handler then runs twice per event.
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        /// <summary>
        /// Delegate.Equals compares target and method, so a separately created delegate for the
        /// same method on the same object also matches. A handler that matches nothing, or a call
        /// made before any add, changes nothing.
        /// </summary>
        public void remove_JobStateChanged(IJobProgressEvents_JobStateChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // count is taken before RemoveAt, so it still includes the sink being removed.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; ++index)
                    {
                        IJobProgressEvents_SinkHelper sinkHelper =
                            (IJobProgressEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // The null test skips sinks created for TransferSizeIsKnown, whose
                        // JobStateChanged delegate was never set.
                        if (sinkHelper.m_JobStateChangedDelegate != null && sinkHelper.m_JobStateChangedDelegate.Equals(handler))
                        {
                            // The sink leaves the list before Unadvise is called, and its cookie
                            // is read from the local sinkHelper.
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count == 1 means the list has just become empty. For example, with
                            // two sinks the first removal sees count 2 and keeps the connection;
                            // the second removal sees count 1 and tears it down.
                            if (count == 1)
                            {
                                // Releases the runtime callable wrapper for the connection point.
                                // Nulling both fields afterwards makes the next add go through
                                // Init again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            // After RemoveAt the list is one shorter than count, so continuing the
                            // loop would index past its end. Breaking here also limits removal to
                            // the first match.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same steps as add_JobStateChanged but fills the TransferSizeIsKnown
        /// delegate. Sinks for both events share one list and one connection point.
        /// </summary>
        public void add_TransferSizeIsKnown(IJobProgressEvents_TransferSizeIsKnownEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                IJobProgressEvents_SinkHelper aSinkHelper = new IJobProgressEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out dwCookie);
                aSinkHelper.m_dwCookie = dwCookie;
                aSinkHelper.m_TransferSizeIsKnownDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        /// <summary>
        /// Mirrors remove_JobStateChanged and matches only sinks whose TransferSizeIsKnown delegate
        /// equals handler.
        /// </summary>
        public void remove_TransferSizeIsKnown(IJobProgressEvents_TransferSizeIsKnownEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // The count covers sinks of both events, so the connection point stays open
                    // while any handler of either event remains.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; ++index)
                    {
                        IJobProgressEvents_SinkHelper sinkHelper =
                            (IJobProgressEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Sinks created for JobStateChanged have no TransferSizeIsKnown delegate
                        // and are skipped here.
                        if (sinkHelper.m_TransferSizeIsKnownDelegate != null && sinkHelper.m_TransferSizeIsKnownDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// parent must implement IConnectionPointContainer, or the cast throws
        /// InvalidCastException. No connection is made here; that waits for the first add.
        /// </summary>
        public IJobProgressEvents_EventProvider(object parent)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)parent, false);
        }

        /// <summary>
        /// Under the lock, unadvises every remaining sink with its own cookie, releases the
        /// connection point and clears both fields. With nothing connected it changes no state, and
        /// a later add would reconnect through Init.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IJobProgressEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs after the lock is released, on every call, whether or not anything was
            // connected.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Sink for the shutter assignment override interface. Providers create one instance per added
    /// handler, and only the delegate for the event it was added for is set.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IShutterAssignmentOverrideEvents_SinkHelper : IShutterAssignmentOverrideEvents
    {
        /// <summary>
        /// Filled by add_ForceSoftwareShutterControlChanged. The bool from the COM call reaches it
        /// unchanged.
        /// </summary>
        public IShutterAssignmentOverrideEvents_ForceSoftwareShutterControlChangedEventHandler
            m_ForceSoftwareShutterControlChangedDelegate;

        public IShutterAssignmentOverrideEvents_IgnoreFluscreenStateChangedEventHandler
            m_IgnoreFluscreenStateChangedDelegate;

        /// <summary>
        /// Advise cookie for this sink, later passed back to Unadvise by remove or Dispose.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// A null delegate means this sink was added for the other event, so the call is ignored.
        /// </summary>
        public void ForceSoftwareShutterControlChanged(bool isActive)
        {
            IShutterAssignmentOverrideEvents_ForceSoftwareShutterControlChangedEventHandler
                softwareShutterControlChangedDelegate = m_ForceSoftwareShutterControlChangedDelegate;
            if (softwareShutterControlChangedDelegate == null)
                return;

            softwareShutterControlChangedDelegate(isActive);
        }

        /// <summary>
        /// The delegate is copied to a local before the test, so the test and the call see the same
        /// value.
        /// </summary>
        public void IgnoreFluscreenStateChanged(bool isActive)
        {
            IShutterAssignmentOverrideEvents_IgnoreFluscreenStateChangedEventHandler
                fluscreenStateChangedDelegate = m_IgnoreFluscreenStateChangedDelegate;
            if (fluscreenStateChangedDelegate == null)
                return;

            fluscreenStateChangedDelegate(isActive);
        }

        /// <summary>
        /// Starts with no cookie and no delegates; the provider fills them after Advise.
        /// </summary>
        internal IShutterAssignmentOverrideEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ForceSoftwareShutterControlChangedDelegate = null;
            m_IgnoreFluscreenStateChangedDelegate = null;
        }
    }

    internal sealed partial class IShutterAssignmentOverrideEvents_EventProvider : IShutterAssignmentOverrideEvents_Event,
        IDisposable
    {
        /// <summary>
        /// Weak link to the COM source. It is dereferenced only in Init, on the first add after
        /// construction or after a teardown.
        /// </summary>
        private readonly WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// Shared by the sinks of both override events; null whenever the provider is not
        /// connected.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Non-null only between Init and the teardown in remove or Dispose.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point for the shutter assignment override interface and starts an
        /// empty sink list. Callers hold the lock.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connPt = null;
            Guid IID_IShutterAssignmentOverrideEvents =
                new Guid(new byte[]
                {
                    170, 254, 162, 86, 128, 62, 145, 79, 161, 44, 5, 20, 88, 231, 188, 194
                });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(
                ref IID_IShutterAssignmentOverrideEvents, out connPt);
            m_ConnectionPoint = connPt;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// The lock covers the lazy Init, so two threads adding at once cannot each create a
        /// connection point.
        /// </summary>
        public void add_ForceSoftwareShutterControlChanged(
            IShutterAssignmentOverrideEvents_ForceSoftwareShutterControlChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                IShutterAssignmentOverrideEvents_SinkHelper aSinkHelper =
                    new IShutterAssignmentOverrideEvents_SinkHelper();
                int dwCookie = 0;
                // The cookie arrives through the out parameter and is copied into the sink before
                // the sink joins the list.
                m_ConnectionPoint.Advise(aSinkHelper, out dwCookie);
                aSinkHelper.m_dwCookie = dwCookie;
                aSinkHelper.m_ForceSoftwareShutterControlChangedDelegate = handler;
                // The same handler added twice gets two sinks, and each must be removed
                // separately.
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first sink whose ForceSoftwareShutterControlChanged delegate equals handler.
        /// </summary>
        public void remove_ForceSoftwareShutterControlChanged(
            IShutterAssignmentOverrideEvents_ForceSoftwareShutterControlChangedEventHandler handler)
        {
            // The scan and the removal run under the lock that add and Dispose also take, so the
            // list cannot change during the loop.
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Size before removal; a value of 1 marks the last sink of either override
                    // event.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; ++index)
                    {
                        IShutterAssignmentOverrideEvents_SinkHelper sinkHelper =
                            (IShutterAssignmentOverrideEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_ForceSoftwareShutterControlChangedDelegate != null &&
                            sinkHelper.m_ForceSoftwareShutterControlChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The last sink is gone, so the connection point is released and both
                            // fields are nulled, putting the provider back in its state before
                            // Init.
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            // Ends the loop after the first match; the list has already shrunk
                            // below count.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds an IgnoreFluscreenStateChanged handler through the same Init, Advise, store and
        /// list steps as the other override event.
        /// </summary>
        public void add_IgnoreFluscreenStateChanged(
            IShutterAssignmentOverrideEvents_IgnoreFluscreenStateChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                IShutterAssignmentOverrideEvents_SinkHelper aSinkHelper =
                    new IShutterAssignmentOverrideEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out dwCookie);
                aSinkHelper.m_dwCookie = dwCookie;
                aSinkHelper.m_IgnoreFluscreenStateChangedDelegate = handler;
                // Shares the list with ForceSoftwareShutterControlChanged sinks, which affects the
                // last-sink test in both remove methods.
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first sink whose IgnoreFluscreenStateChanged delegate equals handler.
        /// </summary>
        public void remove_IgnoreFluscreenStateChanged(
            IShutterAssignmentOverrideEvents_IgnoreFluscreenStateChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Counts sinks of both override events, so removing the last
                    // IgnoreFluscreenStateChanged handler keeps the connection open while a
                    // ForceSoftwareShutterControlChanged handler remains.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; ++index)
                    {
                        IShutterAssignmentOverrideEvents_SinkHelper sinkHelper =
                            (IShutterAssignmentOverrideEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_IgnoreFluscreenStateChangedDelegate != null &&
                            sinkHelper.m_IgnoreFluscreenStateChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Reached only when this removal empties the shared list.
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only stores the weak reference; the cast fails at construction if parent lacks
        /// IConnectionPointContainer.
        /// </summary>
        public IShutterAssignmentOverrideEvents_EventProvider(object parent)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)parent, false);
        }

        /// <summary>
        /// Disconnects all remaining sinks of both events in list order, then releases the
        /// connection point.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IShutterAssignmentOverrideEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Sink for shutter assignment information events. DeviceWithShutterControlChanged passes its
    /// device argument as object and OpticsDetailsChanged passes its OpticsShutterControlSettings
    /// argument unchanged to the stored delegate.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IShutterAssignmentInformationEvents_SinkHelper : IShutterAssignmentInformationEvents
    {
        public IShutterAssignmentInformationEvents_DeviceWithShutterControlChangedEventHandler
            m_DeviceWithShutterControlChangedDelegate;

        public IShutterAssignmentInformationEvents_OpticsDetailsChangedEventHandler
            m_OpticsDetailsChangedDelegate;

        /// <summary>
        /// Cookie from Advise, used only to Unadvise this sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Ignored when this sink was created for OpticsDetailsChanged, because its device delegate
        /// stays null.
        /// </summary>
        public void DeviceWithShutterControlChanged(object device)
        {
            IShutterAssignmentInformationEvents_DeviceWithShutterControlChangedEventHandler
                controlChangedDelegate = m_DeviceWithShutterControlChangedDelegate;
            if (controlChangedDelegate == null)
                return;

            controlChangedDelegate(device);
        }

        /// <summary>
        /// The details value goes to the delegate as received; the sink does not inspect it.
        /// </summary>
        public void OpticsDetailsChanged(OpticsShutterControlSettings details)
        {
            IShutterAssignmentInformationEvents_OpticsDetailsChangedEventHandler
                detailsChangedDelegate = m_OpticsDetailsChangedDelegate;
            if (detailsChangedDelegate == null)
                return;

            detailsChangedDelegate(details);
        }

        /// <summary>
        /// Fields start empty; the provider sets the cookie and exactly one delegate.
        /// </summary>
        internal IShutterAssignmentInformationEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_DeviceWithShutterControlChangedDelegate = null;
            m_OpticsDetailsChangedDelegate = null;
        }
    }

    internal sealed partial class IShutterAssignmentInformationEvents_EventProvider : IShutterAssignmentInformationEvents_Event,
        IDisposable
    {
        /// <summary>
        /// Weak reference to the container, read only when Init runs.
        /// </summary>
        private readonly WeakReference m_wkConnectionPointContainer;

        private System.Collections.ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point for the shutter assignment information interface from the
        /// GUID bytes and creates a fresh sink list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connPt = null;
            Guid IID_IShutterAssignmentInformationEvents =
                new Guid(new byte[]
                {
                    223, 57, 247, 94, 111, 71, 23, 66, 174, 93, 57, 70, 46, 209, 171, 220
                });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(
                ref IID_IShutterAssignmentInformationEvents, out connPt);
            m_ConnectionPoint = connPt;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Connects lazily under the lock, then advises a new sink carrying this handler.
        /// </summary>
        public void add_DeviceWithShutterControlChanged(
            IShutterAssignmentInformationEvents_DeviceWithShutterControlChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                IShutterAssignmentInformationEvents_SinkHelper aSinkHelper =
                    new IShutterAssignmentInformationEvents_SinkHelper();
                int dwCookie = 0;
                // Advise must succeed before the sink is stored; if it throws, the list stays
                // unchanged.
                m_ConnectionPoint.Advise(aSinkHelper, out dwCookie);
                aSinkHelper.m_dwCookie = dwCookie;
                aSinkHelper.m_DeviceWithShutterControlChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first sink whose DeviceWithShutterControlChanged delegate equals handler.
        /// </summary>
        public void remove_DeviceWithShutterControlChanged(
            IShutterAssignmentInformationEvents_DeviceWithShutterControlChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Taken before RemoveAt; used both for the loop bound and for the last-sink
                    // test.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; ++index)
                    {
                        IShutterAssignmentInformationEvents_SinkHelper sinkHelper =
                            (IShutterAssignmentInformationEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Sinks for OpticsDetailsChanged have a null device delegate and fail this
                        // test.
                        if (sinkHelper.m_DeviceWithShutterControlChangedDelegate != null &&
                            sinkHelper.m_DeviceWithShutterControlChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // If this removal empties the list, the connection point is released
                            // and the provider becomes unconnected.
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same add sequence, filling the OpticsDetailsChanged delegate.
        /// </summary>
        public void add_OpticsDetailsChanged(IShutterAssignmentInformationEvents_OpticsDetailsChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                IShutterAssignmentInformationEvents_SinkHelper aSinkHelper =
                    new IShutterAssignmentInformationEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out dwCookie);
                aSinkHelper.m_dwCookie = dwCookie;
                aSinkHelper.m_OpticsDetailsChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first sink whose OpticsDetailsChanged delegate equals handler.
        /// </summary>
        public void remove_OpticsDetailsChanged(IShutterAssignmentInformationEvents_OpticsDetailsChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Includes DeviceWithShutterControlChanged sinks, so the connection survives
                    // while either event has a handler.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; ++index)
                    {
                        IShutterAssignmentInformationEvents_SinkHelper sinkHelper =
                            (IShutterAssignmentInformationEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OpticsDetailsChangedDelegate != null && sinkHelper.m_OpticsDetailsChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            // Stops after the first matching sink, leaving any duplicates advised.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// No COM calls here; connection waits for the first add.
        /// </summary>
        public IShutterAssignmentInformationEvents_EventProvider(object parent)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)parent, false);
        }

        /// <summary>
        /// Unadvises sinks of both information events, then releases the connection point and
        /// clears state.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IShutterAssignmentInformationEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Sink with a single delegate. ModeChanged forwards the integer mode from the COM source
    /// unchanged.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IAutoBeamBlankEvents_SinkHelper : IAutoBeamBlankEvents
    {
        /// <summary>
        /// Set by add_ModeChanged after Advise; it is the only event on this sink.
        /// </summary>
        public IAutoBeamBlankEvents_ModeChangedEventHandler m_ModeChangedDelegate;

        public int m_dwCookie;

        /// <summary>
        /// The local copy keeps the null test and the call consistent if the field changes
        /// concurrently.
        /// </summary>
        public void ModeChanged(int newAutoBeamBlankMode)
        {
            IAutoBeamBlankEvents_ModeChangedEventHandler modeChangedDelegate = m_ModeChangedDelegate;
            if (modeChangedDelegate == null)
                return;

            modeChangedDelegate(newAutoBeamBlankMode);
        }

        /// <summary>
        /// Creates an empty sink that receives no calls until it is advised.
        /// </summary>
        internal IAutoBeamBlankEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ModeChangedDelegate = null;
        }
    }

    internal sealed partial class IAutoBeamBlankEvents_EventProvider : IAutoBeamBlankEvents_Event, IDisposable
    {
        /// <summary>
        /// The provider never holds the COM source strongly; Init needs it still alive.
        /// </summary>
        private readonly WeakReference m_wkConnectionPointContainer;

        private System.Collections.ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the auto beam blank connection point and starts the sink list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connPt = null;
            Guid IID_IAutoBeamBlankEvents =
                new Guid(new byte[] { 232, 111, 198, 58, 108, 58, 136, 73, 151, 45, 191, 49, 166, 74, 174, 65 });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(
                ref IID_IAutoBeamBlankEvents, out connPt);
            m_ConnectionPoint = connPt;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises one new sink, and the list holds them in order of addition.
        /// </summary>
        public void add_ModeChanged(IAutoBeamBlankEvents_ModeChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                IAutoBeamBlankEvents_SinkHelper aSinkHelper = new IAutoBeamBlankEvents_SinkHelper();
                int dwCookie = 0;
                // The returned cookie is copied into the sink so remove and Dispose can Unadvise
                // it later.
                m_ConnectionPoint.Advise(aSinkHelper, out dwCookie);
                aSinkHelper.m_dwCookie = dwCookie;
                aSinkHelper.m_ModeChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first sink whose ModeChanged delegate equals handler.
        /// </summary>
        public void remove_ModeChanged(IAutoBeamBlankEvents_ModeChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // With only one event on this interface, count == 1 simply means this is the
                    // last ModeChanged handler.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; ++index)
                    {
                        IAutoBeamBlankEvents_SinkHelper sinkHelper =
                            (IAutoBeamBlankEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_ModeChangedDelegate != null && sinkHelper.m_ModeChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            // Exits after the first equal delegate; any earlier duplicate
                            // additions keep their own sinks.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the container weakly; the cast rejects a parent without
        /// IConnectionPointContainer.
        /// </summary>
        public IAutoBeamBlankEvents_EventProvider(object parent)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)parent, false);
        }

        /// <summary>
        /// Cleans up all ModeChanged sinks at once; afterwards an add would reconnect.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IAutoBeamBlankEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Single-event sink for reference information changes. The event has no arguments and only
    /// signals the delegate.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IReferenceInformationEvents_SinkHelper : IReferenceInformationEvents
    {
        public IReferenceInformationEvents_ReferenceInformationChangedEventHandler
            m_ReferenceInformationChangedDelegate;

        /// <summary>
        /// Cookie from Advise; Unadvise needs it to detach this sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Returns without effect when no delegate has been stored yet.
        /// </summary>
        public void ReferenceInformationChanged()
        {
            IReferenceInformationEvents_ReferenceInformationChangedEventHandler
                informationChangedDelegate = m_ReferenceInformationChangedDelegate;
            if (informationChangedDelegate == null)
                return;

            informationChangedDelegate();
        }

        /// <summary>
        /// Starts with no cookie and no delegate.
        /// </summary>
        internal IReferenceInformationEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ReferenceInformationChangedDelegate = null;
        }
    }

    internal sealed partial class IReferenceInformationEvents_EventProvider : IReferenceInformationEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak link read only in Init.
        /// </summary>
        private readonly WeakReference m_wkConnectionPointContainer;

        private System.Collections.ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the reference information connection point and starts an empty sink list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connPt = null;
            Guid IID_IReferenceInformationEvents =
                new Guid(new byte[] { 1, 239, 136, 38, 40, 199, 156, 72, 130, 229, 212, 38, 200, 108, 178, 140 });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(
                ref IID_IReferenceInformationEvents, out connPt);
            m_ConnectionPoint = connPt;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Init runs only while the connection point is null, which is the case at first use and
        /// after full teardown.
        /// </summary>
        public void add_ReferenceInformationChanged(IReferenceInformationEvents_ReferenceInformationChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                IReferenceInformationEvents_SinkHelper aSinkHelper = new IReferenceInformationEvents_SinkHelper();
                int dwCookie = 0;
                // The sink is registered with COM before its delegate is stored.
                m_ConnectionPoint.Advise(aSinkHelper, out dwCookie);
                aSinkHelper.m_dwCookie = dwCookie;
                aSinkHelper.m_ReferenceInformationChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first sink whose ReferenceInformationChanged delegate equals handler.
        /// </summary>
        public void remove_ReferenceInformationChanged(
            IReferenceInformationEvents_ReferenceInformationChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Size before removal; 1 means this removal disconnects the provider.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; ++index)
                    {
                        IReferenceInformationEvents_SinkHelper sinkHelper =
                            (IReferenceInformationEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_ReferenceInformationChangedDelegate != null &&
                            sinkHelper.m_ReferenceInformationChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Tears down the connection once no ReferenceInformationChanged
                            // handler remains.
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Constructor only records the container.
        /// </summary>
        public IReferenceInformationEvents_EventProvider(object parent)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)parent, false);
        }

        /// <summary>
        /// Unadvises every sink still in the list, releases the connection point and nulls both
        /// fields.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IReferenceInformationEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Sink for available segments changes. The event carries no arguments, so the method only
    /// signals the stored delegate.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IAvailableSegmentsEvents_SinkHelper : IAvailableSegmentsEvents
    {
        public IAvailableSegmentsEvents_AvailableSegmentsChangedEventHandler
            m_AvailableSegmentsChangedDelegate;

        /// <summary>
        /// Holds the Advise cookie so the sink can be unadvised.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The delegate is read once into a local; the sink does nothing when no delegate is set.
        /// </summary>
        public void AvailableSegmentsChanged()
        {
            IAvailableSegmentsEvents_AvailableSegmentsChangedEventHandler
                segmentsChangedDelegate = m_AvailableSegmentsChangedDelegate;
            if (segmentsChangedDelegate == null)
                return;

            segmentsChangedDelegate();
        }

        /// <summary>
        /// Starts with no cookie and no delegate.
        /// </summary>
        internal IAvailableSegmentsEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_AvailableSegmentsChangedDelegate = null;
        }
    }
}
