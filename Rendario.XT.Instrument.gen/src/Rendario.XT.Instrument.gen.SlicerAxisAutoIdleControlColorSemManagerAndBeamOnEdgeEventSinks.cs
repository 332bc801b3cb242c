/*
 * Connects COM connection-point events from four event source interfaces to .NET delegates. Each
 * event provider takes the source object as an IConnectionPointContainer. On the first handler it
 * adds, it looks up the connection point for a fixed interface ID. Each added handler gets a new
 * sink helper, which is advised with the connection point and kept in a list together with the
 * cookie that Advise returned. A sink helper implements the COM event interface and forwards each
 * incoming call to its one delegate, dropping calls whose delegate is null. Removing the last
 * handler, or calling Dispose, releases the connection point, so the next add starts again with
 * Init; every provider change to this state runs under lock(this).
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class ISlicerAxisEvents_EventProvider : ISlicerAxisEvents_Event, IDisposable
    {
        /// <summary>
        /// The source object, seen through IConnectionPointContainer. It is kept for the provider's
        /// whole life so that Init can look the connection point up again after it has been
        /// released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one helper per added handler, in the order they were added, across every event of
        /// this provider. It is null together with m_ConnectionPoint: before the first add, after
        /// the last remove and after Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null here is the "not initialized" state that each add method tests before it calls
        /// Init.
        /// </summary>
        IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called only from the add methods while the lock is held, so two threads cannot both
        /// initialize. If FindConnectionPoint throws, both fields stay null and the add fails
        /// before it advises anything.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;
            System.Guid tmpIID = new System.Guid(new byte[] { 0x12, 0xd5, 0x49, 0xf5, 0xc6, 0x56, 0x81, 0x41, 0xb3, 0xca, 0x9a, 0x17, 0x24, 0xd4, 0xfc, 0x62 });
            // The interface ID is passed by ref because the COM signature takes the GUID by
            // reference.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            // Starts an empty list. Because the list and the connection point are set and cleared
            // together, no old list is lost here.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Every call makes its own helper and its own Advise. Adding the same handler twice
        /// therefore gives two subscriptions and two calls per event, and each remove takes away
        /// only one of them.
        /// </summary>
        public void add_StateChanged(ISlicerAxisEvents_StateChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                ISlicerAxisEvents_SinkHelper tmpSinkHelper = new ISlicerAxisEvents_SinkHelper();
                int tmpCookie;
                // The cookie that comes back identifies this one subscription for Unadvise. If
                // Advise throws, the helper is never added to the list, so nothing is left to
                // clean up.
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only this event's delegate field is set, so the helper forwards this event and
                // ignores the others on the same interface.
                tmpSinkHelper.m_StateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>
        /// Searches the list from the start for the first helper whose delegate for this event
        /// equals handler, which for delegates means the same target and method. If no helper
        /// matches, nothing changes.
        /// </summary>
        public void remove_StateChanged(ISlicerAxisEvents_StateChangedEventHandler handler)
        {
            lock (this)
            {
                // Null when nothing was added, or after the last handler was removed or Dispose
                // ran; removing then does nothing.
                if (m_aEventSinkHelpers == null)
                    return;

                Int32 tmpIndex, tmpCount;
                // The count is read before the loop. The loop breaks right after RemoveAt, so it
                // never indexes past the end of the shrunken list.
                tmpCount = m_aEventSinkHelpers.Count;
                for (tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
                {
                    ISlicerAxisEvents_SinkHelper tmpSinkHelper = ((ISlicerAxisEvents_SinkHelper)(m_aEventSinkHelpers[tmpIndex]));
                    if (tmpSinkHelper.m_StateChangedDelegate != null && tmpSinkHelper.m_StateChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(tmpIndex);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        // tmpCount is the count before the removal, so 1 means the list is now
                        // empty. Because the list is shared by all events, a handler on another
                        // event keeps the connection point. For example, with two helpers tmpCount
                        // is 2 and the point stays; removing the last one then gives 1, and the
                        // point is released.
                        if (tmpCount == 1)
                        {
                            // Releases this reference to the connection point. Setting the field
                            // to null makes the next add call Init and look the point up again.
                            Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // Only one entry is removed per call, even if the same handler was added
                        // more than once.
                        break;
                    }
                }
            }
        }

        public void add_PositionChanged(ISlicerAxisEvents_PositionChangedEventHandler handler)
        {
            lock (this)
            {
                // Shares the connection point and helper list with the other events, so Init runs
                // only if no handler of any event is currently added.
                if (m_ConnectionPoint == null)
                    Init();

                ISlicerAxisEvents_SinkHelper tmpSinkHelper = new ISlicerAxisEvents_SinkHelper();
                int tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_PositionChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        public void remove_PositionChanged(ISlicerAxisEvents_PositionChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                Int32 tmpIndex, tmpCount;
                tmpCount = m_aEventSinkHelpers.Count;
                for (tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
                {
                    ISlicerAxisEvents_SinkHelper tmpSinkHelper = ((ISlicerAxisEvents_SinkHelper)(m_aEventSinkHelpers[tmpIndex]));
                    // The null check skips helpers that were added for other events, since their
                    // field for this event was never set.
                    if (tmpSinkHelper.m_PositionChangedDelegate != null && tmpSinkHelper.m_PositionChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(tmpIndex);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        // As in the other remove methods, the connection point is released only
                        // when this was the last helper of any event.
                        if (tmpCount == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        public void add_ControllabilityChanged(ISlicerAxisEvents_ControllabilityChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                ISlicerAxisEvents_SinkHelper tmpSinkHelper = new ISlicerAxisEvents_SinkHelper();
                int tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_ControllabilityChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        public void remove_ControllabilityChanged(ISlicerAxisEvents_ControllabilityChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                Int32 tmpIndex, tmpCount;
                tmpCount = m_aEventSinkHelpers.Count;
                for (tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
                {
                    ISlicerAxisEvents_SinkHelper tmpSinkHelper = ((ISlicerAxisEvents_SinkHelper)(m_aEventSinkHelpers[tmpIndex]));
                    if (tmpSinkHelper.m_ControllabilityChangedDelegate != null && tmpSinkHelper.m_ControllabilityChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(tmpIndex);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (tmpCount == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if rcw does not implement
        /// IConnectionPointContainer. No connection point is looked up until the first handler is
        /// added.
        /// </summary>
        public ISlicerAxisEvents_EventProvider(Object rcw)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer) rcw;
        }

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                // If no handler is added, there is no connection point or list to clean up, so
                // only the finalization call below runs.
                if (m_ConnectionPoint != null)
                {
                    // Unadvises every remaining subscription by its cookie before releasing the
                    // point.
                    foreach (ISlicerAxisEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // This runs outside the lock and on every call, so calling Dispose more than once has
            // no further effect.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Instances are passed to Advise as the COM sink. ClassInterfaceType.None means COM sees only
    /// the implemented event interface and no generated class interface. The provider sets exactly
    /// one delegate field per instance.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IAutoIdleControlEvents_SinkHelper : IAutoIdleControlEvents
    {
        public IAutoIdleControlEvents_OnGoingIdleEventHandler m_OnGoingIdleDelegate;
        public IAutoIdleControlEvents_OnWentIdleEventHandler m_OnWentIdleDelegate;
        public IAutoIdleControlEvents_OnTimerResetEventHandler m_OnTimerResetDelegate;
        /// <summary>
        /// The cookie from Advise, which the provider needs to unadvise this instance. It stays 0
        /// until the provider stores it.
        /// </summary>
        public int m_dwCookie;

        // Methods

        public void OnGoingIdle(int distance)
        {
            // With no delegate set, the call returns without doing anything. This is the normal
            // case for the two event methods the provider did not set on this helper.
            if (this.m_OnGoingIdleDelegate != null)
            {
                // The argument is passed through unchanged. An exception from the handler leaves
                // this method and goes back to the event source's call.
                this.m_OnGoingIdleDelegate(distance);
            }
        }

        public void OnWentIdle(int distance)
        {
            if (this.m_OnWentIdleDelegate != null)
            {
                this.m_OnWentIdleDelegate(distance);
            }
        }

        public void OnTimerReset(int distance)
        {
            if (this.m_OnTimerResetDelegate != null)
            {
                this.m_OnTimerResetDelegate(distance);
            }
        }
        // Constructor
        internal IAutoIdleControlEvents_SinkHelper()
        {
            // The constructor is internal, so only code in this assembly creates helpers; the
            // providers then fill in the cookie and one delegate.
            m_dwCookie = 0;
            m_OnGoingIdleDelegate = null;
            m_OnWentIdleDelegate = null;
            m_OnTimerResetDelegate = null;
        }
    }

    internal sealed partial class IAutoIdleControlEvents_EventProvider : IAutoIdleControlEvents_Event, IDisposable
    {
        /// <summary>
        /// Holds the same kind of state as the other providers: the container, the shared helper
        /// list and the connection point that Init fills lazily.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for this interface's own ID and starts an empty list. It
        /// runs under the lock of an add method.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;
            System.Guid tmpIID = new System.Guid(new byte[] { 0xe6, 0xc2, 0x11, 0x7a, 0x3c, 0xc8, 0x15, 0x45, 0x8c, 0xbc, 0xb7, 0x91, 0x0b, 0xdd, 0x06, 0x15 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Creates and advises a new helper for each call, so duplicate adds give duplicate calls.
        /// </summary>
        public void add_OnGoingIdle(IAutoIdleControlEvents_OnGoingIdleEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                IAutoIdleControlEvents_SinkHelper tmpSinkHelper = new IAutoIdleControlEvents_SinkHelper();
                int tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnGoingIdleDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        public void remove_OnGoingIdle(IAutoIdleControlEvents_OnGoingIdleEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                Int32 tmpIndex, tmpCount;
                tmpCount = m_aEventSinkHelpers.Count;
                for (tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
                {
                    IAutoIdleControlEvents_SinkHelper tmpSinkHelper = ((IAutoIdleControlEvents_SinkHelper)(m_aEventSinkHelpers[tmpIndex]));
                    // Matches by delegate equality on the OnGoingIdle field only. Helpers added
                    // for other events have null there and are passed over.
                    if (tmpSinkHelper.m_OnGoingIdleDelegate != null && tmpSinkHelper.m_OnGoingIdleDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(tmpIndex);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        // A count of 1 taken before RemoveAt means no helper of any event remains,
                        // so the connection point is released.
                        if (tmpCount == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        public void add_OnWentIdle(IAutoIdleControlEvents_OnWentIdleEventHandler handler)
        {
            lock (this)
            {
                // Reuses the connection point if a handler of any event on this interface is still
                // added.
                if (m_ConnectionPoint == null)
                    Init();

                IAutoIdleControlEvents_SinkHelper tmpSinkHelper = new IAutoIdleControlEvents_SinkHelper();
                int tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnWentIdleDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        public void remove_OnWentIdle(IAutoIdleControlEvents_OnWentIdleEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                Int32 tmpIndex, tmpCount;
                tmpCount = m_aEventSinkHelpers.Count;
                for (tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
                {
                    IAutoIdleControlEvents_SinkHelper tmpSinkHelper = ((IAutoIdleControlEvents_SinkHelper)(m_aEventSinkHelpers[tmpIndex]));
                    // Takes the first match only; a second identical handler stays subscribed
                    // until it too is removed.
                    if (tmpSinkHelper.m_OnWentIdleDelegate != null && tmpSinkHelper.m_OnWentIdleDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(tmpIndex);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (tmpCount == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        public void add_OnTimerReset(IAutoIdleControlEvents_OnTimerResetEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                IAutoIdleControlEvents_SinkHelper tmpSinkHelper = new IAutoIdleControlEvents_SinkHelper();
                int tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // The delegate is set after Advise has returned the cookie. Up to that point the
                // helper has no delegate and drops any call it receives.
                tmpSinkHelper.m_OnTimerResetDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        public void remove_OnTimerReset(IAutoIdleControlEvents_OnTimerResetEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                Int32 tmpIndex, tmpCount;
                tmpCount = m_aEventSinkHelpers.Count;
                for (tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
                {
                    IAutoIdleControlEvents_SinkHelper tmpSinkHelper = ((IAutoIdleControlEvents_SinkHelper)(m_aEventSinkHelpers[tmpIndex]));
                    if (tmpSinkHelper.m_OnTimerResetDelegate != null && tmpSinkHelper.m_OnTimerResetDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(tmpIndex);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        // Releasing here keeps the list and the connection point null together,
                        // which the null check in Init's callers depends on.
                        if (tmpCount == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps only the container and does no COM work until the first add.
        /// </summary>
        public IAutoIdleControlEvents_EventProvider(Object rcw)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer) rcw;
        }

        /// <summary>
        /// Unadvises each remaining helper by cookie, releases the connection point, and clears the
        /// list with it. With nothing added, it only suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IAutoIdleControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// The COM sink for the parameterless ActiveContextChanged and ActiveEnginesChanged events,
    /// with one delegate per event and the Advise cookie.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IColorSemManagerEvents_SinkHelper : IColorSemManagerEvents
    {
        public IColorSemManagerEvents_ActiveContextChangedEventHandler m_ActiveContextChangedDelegate;
        public IColorSemManagerEvents_ActiveEnginesChangedEventHandler m_ActiveEnginesChangedDelegate;
        public int m_dwCookie;

        // Methods

        public void ActiveContextChanged()
        {
            // A helper added for the other event has null here, so the call is dropped.
            if (this.m_ActiveContextChangedDelegate != null)
            {
                this.m_ActiveContextChangedDelegate();
            }
        }

        public void ActiveEnginesChanged()
        {
            if (this.m_ActiveEnginesChangedDelegate != null)
            {
                this.m_ActiveEnginesChangedDelegate();
            }
        }
        // Constructor
        internal IColorSemManagerEvents_SinkHelper()
        {
            // Explicit defaults: no cookie and no delegates until the provider sets one of each.
            m_dwCookie = 0;
            m_ActiveContextChangedDelegate = null;
            m_ActiveEnginesChangedDelegate = null;
        }
    }

    internal sealed partial class IColorSemManagerEvents_EventProvider : IColorSemManagerEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Same lazy lookup as the other providers, keyed by this interface's own ID.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;
            System.Guid tmpIID = new System.Guid(new byte[] { 0xd9, 0xa8, 0x46, 0x67, 0x52, 0x15, 0xca, 0x4d, 0xab, 0x25, 0x87, 0x81, 0xa6, 0x61, 0xa5, 0x7e });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_ActiveContextChanged(IColorSemManagerEvents_ActiveContextChangedEventHandler handler)
        {
            lock (this)
            {
                // Both events share one connection point, so a handler already added for
                // ActiveEnginesChanged skips Init.
                if (m_ConnectionPoint == null)
                    Init();

                IColorSemManagerEvents_SinkHelper tmpSinkHelper = new IColorSemManagerEvents_SinkHelper();
                int tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_ActiveContextChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        public void remove_ActiveContextChanged(IColorSemManagerEvents_ActiveContextChangedEventHandler handler)
        {
            lock (this)
            {
                // The list is null when no handler of either event is added, so the remove is a
                // no-op.
                if (m_aEventSinkHelpers == null)
                    return;

                Int32 tmpIndex, tmpCount;
                tmpCount = m_aEventSinkHelpers.Count;
                for (tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
                {
                    IColorSemManagerEvents_SinkHelper tmpSinkHelper = ((IColorSemManagerEvents_SinkHelper)(m_aEventSinkHelpers[tmpIndex]));
                    if (tmpSinkHelper.m_ActiveContextChangedDelegate != null && tmpSinkHelper.m_ActiveContextChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(tmpIndex);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        // The count before removal; 1 means the list shared by both events has
                        // just become empty.
                        if (tmpCount == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        public void add_ActiveEnginesChanged(IColorSemManagerEvents_ActiveEnginesChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                IColorSemManagerEvents_SinkHelper tmpSinkHelper = new IColorSemManagerEvents_SinkHelper();
                int tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_ActiveEnginesChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        public void remove_ActiveEnginesChanged(IColorSemManagerEvents_ActiveEnginesChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                Int32 tmpIndex, tmpCount;
                tmpCount = m_aEventSinkHelpers.Count;
                for (tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
                {
                    IColorSemManagerEvents_SinkHelper tmpSinkHelper = ((IColorSemManagerEvents_SinkHelper)(m_aEventSinkHelpers[tmpIndex]));
                    if (tmpSinkHelper.m_ActiveEnginesChangedDelegate != null && tmpSinkHelper.m_ActiveEnginesChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(tmpIndex);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        // Releases the point only after the last helper of either event is gone;
                        // otherwise the point stays for the remaining handlers.
                        if (tmpCount == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        public IColorSemManagerEvents_EventProvider(Object rcw)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer) rcw;
        }

        /// <summary>
        /// Unadvises all remaining helpers of both events, then releases and clears the shared
        /// state under the lock. finalization is suppressed after the lock is released.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IColorSemManagerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// The COM sink for the three parameterless scan events. The provider creates one instance per
    /// added handler and sets only that event's delegate.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IBeamOnEdgeEvents_SinkHelper : IBeamOnEdgeEvents
    {
        public IBeamOnEdgeEvents_OnBeamOnEdgeParameterChangedEventHandler m_OnBeamOnEdgeParameterChangedDelegate;
        public IBeamOnEdgeEvents_OnBeamOnEdgeScanStartEventHandler m_OnBeamOnEdgeScanStartDelegate;
        public IBeamOnEdgeEvents_OnBeamOnEdgeScanStopEventHandler m_OnBeamOnEdgeScanStopDelegate;
        /// <summary>
        /// The subscription cookie used by Unadvise; it stays 0 until the provider stores the value
        /// from Advise.
        /// </summary>
        public int m_dwCookie;

        // Methods
        public void OnBeamOnEdgeParameterChanged()
        {
            // Calls whose delegate is null are dropped, so each helper reacts only to the event it
            // was added for.
            if (this.m_OnBeamOnEdgeParameterChangedDelegate != null)
            {
                this.m_OnBeamOnEdgeParameterChangedDelegate();
            }
        }

        public void OnBeamOnEdgeScanStart()
        {
            if (this.m_OnBeamOnEdgeScanStartDelegate != null)
            {
                this.m_OnBeamOnEdgeScanStartDelegate();
            }
        }

        public void OnBeamOnEdgeScanStop()
        {
            if (this.m_OnBeamOnEdgeScanStopDelegate != null)
            {
                this.m_OnBeamOnEdgeScanStopDelegate();
            }
        }
        // Constructor
        internal IBeamOnEdgeEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnBeamOnEdgeParameterChangedDelegate = null;
            m_OnBeamOnEdgeScanStartDelegate = null;
            m_OnBeamOnEdgeScanStopDelegate = null;
        }
    }

    internal sealed partial class IBeamOnEdgeEvents_EventProvider : IBeamOnEdgeEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        IConnectionPoint m_ConnectionPoint;
        
        private void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;
            // The interface ID for which FindConnectionPoint is asked, given as a 16-byte array.
            System.Guid tmpIID = new System.Guid(new byte[] { 0xfe, 0xd1, 0x6a, 0xb1, 0x4a, 0xb8, 0xff, 0x4a, 0x80, 0xb2, 0xe6, 0xde, 0x57, 0xd9, 0x15, 0x95 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_OnBeamOnEdgeParameterChanged(IBeamOnEdgeEvents_OnBeamOnEdgeParameterChangedEventHandler handler)
        {
            lock (this)
            {
                // Init runs only while no handler of any of the three events is added.
                if (m_ConnectionPoint == null)
                    Init();

                IBeamOnEdgeEvents_SinkHelper tmpSinkHelper = new IBeamOnEdgeEvents_SinkHelper();
                int tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                // The cookie is stored before the helper joins the list, so every listed helper
                // can be unadvised by remove or Dispose.
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnBeamOnEdgeParameterChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        public void remove_OnBeamOnEdgeParameterChanged(IBeamOnEdgeEvents_OnBeamOnEdgeParameterChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                Int32 tmpIndex, tmpCount;
                tmpCount = m_aEventSinkHelpers.Count;
                for (tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
                {
                    IBeamOnEdgeEvents_SinkHelper tmpSinkHelper = ((IBeamOnEdgeEvents_SinkHelper)(m_aEventSinkHelpers[tmpIndex]));
                    // Only helpers whose parameter-changed delegate equals handler match; the
                    // first match is removed.
                    if (tmpSinkHelper.m_OnBeamOnEdgeParameterChangedDelegate != null && tmpSinkHelper.m_OnBeamOnEdgeParameterChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(tmpIndex);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (tmpCount == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        public void add_OnBeamOnEdgeScanStart(IBeamOnEdgeEvents_OnBeamOnEdgeScanStartEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                IBeamOnEdgeEvents_SinkHelper tmpSinkHelper = new IBeamOnEdgeEvents_SinkHelper();
                int tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnBeamOnEdgeScanStartDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        public void remove_OnBeamOnEdgeScanStart(IBeamOnEdgeEvents_OnBeamOnEdgeScanStartEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                Int32 tmpIndex, tmpCount;
                tmpCount = m_aEventSinkHelpers.Count;
                for (tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
                {
                    IBeamOnEdgeEvents_SinkHelper tmpSinkHelper = ((IBeamOnEdgeEvents_SinkHelper)(m_aEventSinkHelpers[tmpIndex]));
                    if (tmpSinkHelper.m_OnBeamOnEdgeScanStartDelegate != null && tmpSinkHelper.m_OnBeamOnEdgeScanStartDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(tmpIndex);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        // The count was taken before RemoveAt, so 1 here means the last
                        // subscription across all three events is gone.
                        if (tmpCount == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        public void add_OnBeamOnEdgeScanStop(IBeamOnEdgeEvents_OnBeamOnEdgeScanStopEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                IBeamOnEdgeEvents_SinkHelper tmpSinkHelper = new IBeamOnEdgeEvents_SinkHelper();
                int tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnBeamOnEdgeScanStopDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        public void remove_OnBeamOnEdgeScanStop(IBeamOnEdgeEvents_OnBeamOnEdgeScanStopEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                Int32 tmpIndex, tmpCount;
                tmpCount = m_aEventSinkHelpers.Count;
                for (tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
                {
                    IBeamOnEdgeEvents_SinkHelper tmpSinkHelper = ((IBeamOnEdgeEvents_SinkHelper)(m_aEventSinkHelpers[tmpIndex]));
                    // The null test comes first because helpers added for the other two events
                    // have null in this field.
                    if (tmpSinkHelper.m_OnBeamOnEdgeScanStopDelegate != null && tmpSinkHelper.m_OnBeamOnEdgeScanStopDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(tmpIndex);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (tmpCount == 1)
                        {
                            // Dropping the connection point and the list together returns the
                            // provider to its starting state, ready for a new Init.
                            Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        public IBeamOnEdgeEvents_EventProvider(Object rcw)
        {
            // The cast fails right away if the object cannot provide connection points; nothing is
            // advised yet.
            m_ConnectionPointContainer = (IConnectionPointContainer) rcw;
        }

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                // Skipped when nothing is added, which also covers a second Dispose call.
                if (m_ConnectionPoint != null)
                {
                    foreach (IBeamOnEdgeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }
}
