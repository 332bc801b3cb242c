/*
 * Connects COM connection-point events from a high-tension object and a field-emission gun
 * readouts object to .NET delegates, and declares the sink for the flashing events interface. Each
 * event provider holds a weak reference to the COM container and looks up its connection point
 * lazily, on the first add call. Every add creates a new sink helper, advises it to the connection
 * point, stores the returned cookie in the sink and appends the sink to a list. Remove finds the
 * first sink whose delegate equals the handler and unadvises it; when that was the last sink, it
 * releases the connection point so the next add starts over. Sink helpers are what the COM side
 * calls, and each forwards the received value to its stored delegate when one is set; add, remove
 * and Dispose on one provider all serialize on a monitor held on the provider itself.
 */
namespace IomGunRCW
{
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System;
    using System.Collections;

    internal sealed partial class IHighTension2Events_EventProvider : IHighTension2Events_Event, IDisposable
    {
        /// <summary>
        /// Weak, so the provider does not keep the COM container alive; Init reads its Target, so
        /// the container has to still be reachable at the first subscription after each reset.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// One sink helper per successful add, in the order added; null before the first add, after
        /// the last sink is removed, and after Dispose.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means not connected: add calls Init when it sees null, and remove and Dispose set
        /// it back to null after releasing the COM reference.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Asks the container for the connection point of the events interface identified below and
        /// starts a fresh, empty sink list; reached only under the provider's monitor and only
        /// while m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint RetVal = null;

            // Interface ID passed to FindConnectionPoint; changing any byte makes the container
            // look up a different interface.
            System.Guid tmp = new System.Guid(new byte[] {
                205, 84, 202, 214,
                170, 181, 163, 73,
                163, 7, 123, 50,
                69, 164, 13, 19 });
            ((IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmp, out RetVal);
            m_ConnectionPoint = RetVal;
            // A new list is needed on every connect because the disconnect paths set the field to
            // null.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_StateChanged(IHighTension2Events_StateChangedEventHandler handler)
        {
            IHighTension2Events_SinkHelper eventSink;
            int cookie;
            // Same monitor that lock(this) takes in Dispose and that each remove method enters, so
            // subscribing and tearing down cannot interleave.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    // Connects on the first subscription, and again on the first one after a full
                    // teardown.
                    Init();
                }
                // A new sink per call, even when the same handler is added twice; each gets its
                // own Advise and cookie, so it has to be removed twice.
                eventSink = new IHighTension2Events_SinkHelper();
                cookie = 0;
                // Advise registers the sink with the COM source and returns the cookie Unadvise
                // needs later; if Advise throws, the sink never reaches the list and the finally
                // still releases the monitor.
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // Only the StateChanged delegate is set on this sink, and remove_StateChanged
                // matches sinks by that field alone.
                eventSink.m_StateChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSink);
            }

            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_StateChanged(IHighTension2Events_StateChangedEventHandler handler)
        {
            int eventHelperCount;
            int it = 0;
            IHighTension2Events_SinkHelper eventSink;
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null when nothing was ever added, or after the last sink was removed or Dispose
                // ran; the call then does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    // Count taken before any removal, so the test against 1 below means the
                    // matched sink was the only one left.
                    eventHelperCount = this.m_aEventSinkHelpers.Count;
                    it = 0;
                    if (0 < eventHelperCount)
                    {
                        // Example: with sinks [A, B, C] and a handler equal to B's, count is 3;
                        // index 0 fails, index 1 matches, B is removed and unadvised, count is not
                        // 1 so the connection stays, and the loop ends.
                        do
                        {
                            eventSink = (IHighTension2Events_SinkHelper)m_aEventSinkHelpers[it];
                            // Delegate equality compares target and method, so a new delegate
                            // built over the same method and object still matches; sinks added for
                            // other events have this field null and are skipped.
                            if ((eventSink.m_StateChangedDelegate != null) && (eventSink.m_StateChangedDelegate.Equals(handler) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(it);
                                m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                // The last sink is gone: release the connection point's runtime
                                // wrapper and null both fields, so the next add goes through Init
                                // again.
                                if (eventHelperCount == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Stop at the first match: RemoveAt shifted the later entries down
                                // while the loop bound still holds the old count, so continuing
                                // would skip an entry and could index past the end.
                                break;
                            }
                        } while ((++it < eventHelperCount));
                    }
                }
            }

            finally
            {
                // Runs even if Unadvise or ReleaseComObject throws, so the monitor is never left
                // held.
                System.Threading.Monitor.Exit(this);
            }
        }

        public void add_TargetVoltageChanged(IHighTension2Events_TargetVoltageChangedEventHandler handler)
        {
            IHighTension2Events_SinkHelper eventSink;
            int cookie;
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSink = new IHighTension2Events_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // Only the TargetVoltageChanged delegate is set on this fresh sink, which has its
                // own cookie.
                eventSink.m_TargetVoltageChangedDelegate = (handler);
                this.m_aEventSinkHelpers.Add(eventSink);
            }

            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_TargetVoltageChanged(IHighTension2Events_TargetVoltageChangedEventHandler handler)
        {
            int eventHelperCount;
            int it = 0;
            IHighTension2Events_SinkHelper eventSink;
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // Count before removal, as in remove_StateChanged; equal to 1 only when the
                    // matched sink is the last one in the list.
                    eventHelperCount = this.m_aEventSinkHelpers.Count;
                    it = 0;
                    if (0 < eventHelperCount)
                    {
                        do
                        {
                            eventSink = (IHighTension2Events_SinkHelper)m_aEventSinkHelpers[it];
                            // Same first-match search as remove_StateChanged, keyed on the
                            // TargetVoltageChanged field.
                            if ((eventSink.m_TargetVoltageChangedDelegate != null) && (eventSink.m_TargetVoltageChangedDelegate.Equals(handler) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(it);
                                m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                // Removing the last sink of any event kind disconnects, since all
                                // kinds share one connection point and one list.
                                if (eventHelperCount == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Leaves the loop before the shifted list and stale count are used
                                // again.
                                break;
                            }
                        } while ((++it < eventHelperCount));
                    }
                }
            }

            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void add_VoltageSettledChanged(IHighTension2Events_VoltageSettledChangedEventHandler handler)
        {
            IHighTension2Events_SinkHelper eventSink;
            int cookie;
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSink = new IHighTension2Events_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // Only the VoltageSettledChanged delegate is set; remove_VoltageSettledChanged
                // matches on that field.
                eventSink.m_VoltageSettledChangedDelegate = (handler);
                this.m_aEventSinkHelpers.Add(eventSink);
            }

            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_VoltageSettledChanged(IHighTension2Events_VoltageSettledChangedEventHandler handler)
        {
            int eventHelperCount;
            int it = 0;
            IHighTension2Events_SinkHelper eventSink;
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    eventHelperCount = this.m_aEventSinkHelpers.Count;
                    it = 0;
                    if (0 < eventHelperCount)
                    {
                        do
                        {
                            eventSink = (IHighTension2Events_SinkHelper)m_aEventSinkHelpers[it];
                            // First sink whose VoltageSettledChanged delegate equals the handler;
                            // a handler added twice needs two removals.
                            if ((eventSink.m_VoltageSettledChangedDelegate != null) && (eventSink.m_VoltageSettledChangedDelegate.Equals(handler) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(it);
                                m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                // Same disconnect as the other remove methods; afterwards the
                                // provider is back in its unconnected state.
                                if (eventHelperCount == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        } while ((++it < eventHelperCount));
                    }
                }
            }

            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast runs here, so a container that does not implement IConnectionPointContainer
        /// fails at construction rather than at the first add; no connection point is looked up
        /// yet, and false requests a short weak reference.
        /// </summary>
        public IHighTension2Events_EventProvider(object container)
        {
            this.m_wkConnectionPointContainer = new System.WeakReference((IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Unadvises every remaining sink by its cookie, releases the connection point and clears
        /// both fields; if nothing is connected only the finalizer suppression runs, so a second
        /// call does no further work.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (IHighTension2Events_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Outside the lock; tells the garbage collector not to finalize this provider.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// ClassInterfaceType.None exposes no generated class interface, so COM reaches the sink only
    /// through the events interface it implements; FHidden marks the type hidden in the type
    /// library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IFieldEmissionGunReadoutsEvents2_SinkHelper : IFieldEmissionGunReadoutsEvents2
    {
        /// <summary>
        /// One delegate per event of the interface; the matching provider below sets exactly one of
        /// them on each sink, and the rest stay null, so their callbacks do nothing.
        /// </summary>
        public IFieldEmissionGunReadoutsEvents2_BeamCurrentChangedEventHandler m_BeamCurrentChangedDelegate;

        public IFieldEmissionGunReadoutsEvents2_EmissionCurrentChangedEventHandler m_EmissionCurrentChangedDelegate;

        public IFieldEmissionGunReadoutsEvents2_ExtractorVoltageChangedEventHandler m_ExtractorVoltageChangedDelegate;

        public IFieldEmissionGunReadoutsEvents2_TemperatureChangedEventHandler m_TemperatureChangedDelegate;

        /// This is the cookie representing the Event Sink helper
        public int m_dwCookie;

        /// <summary>
        /// Called by the COM source with the new value; the value goes to the delegate unchanged,
        /// and the call is ignored when no delegate is set.
        /// </summary>
        public void BeamCurrentChanged(double newVal)
        {
            if ((this.m_BeamCurrentChangedDelegate != null))
            {
                this.m_BeamCurrentChangedDelegate.Invoke(newVal);
            }
        }

        /// <summary>
        /// Same forwarding for the emission current value; null delegate means the notification is
        /// dropped.
        /// </summary>
        public void EmissionCurrentChanged(double newVal)
        {
            if ((this.m_EmissionCurrentChangedDelegate != null))
            {
                this.m_EmissionCurrentChangedDelegate.Invoke(newVal);
            }
        }

        /// <summary>
        /// Forwards the extractor voltage value when a delegate is set.
        /// </summary>
        public void ExtractorVoltageChanged(double newVal)
        {
            if ((this.m_ExtractorVoltageChangedDelegate != null))
            {
                this.m_ExtractorVoltageChangedDelegate.Invoke(newVal);
            }
        }

        /// <summary>
        /// Forwards the temperature value when a delegate is set.
        /// </summary>
        public void TemperatureChanged(double newVal)
        {
            if ((this.m_TemperatureChangedDelegate != null))
            {
                this.m_TemperatureChangedDelegate.Invoke(newVal);
            }
        }

        /// <summary>
        /// Internal, so only this assembly creates sinks; starts with cookie 0 and no delegates,
        /// and the provider assigns the cookie right after Advise.
        /// </summary>
        internal IFieldEmissionGunReadoutsEvents2_SinkHelper()
        {
            this.m_dwCookie = 0;
            m_BeamCurrentChangedDelegate = null;
            m_EmissionCurrentChangedDelegate = null;
            m_ExtractorVoltageChangedDelegate = null;
            m_TemperatureChangedDelegate = null;
        }
    }

    internal sealed partial class IFieldEmissionGunReadoutsEvents2_EventProvider : IFieldEmissionGunReadoutsEvents2_Event, IDisposable
    {
        /// <summary>
        /// Weak reference to the readouts container; only Init dereferences it.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// Sink list for all four readout events together; null whenever the provider is not
        /// connected.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Shared by all four add methods; null triggers Init in add and marks the disconnected
        /// state.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Same lazy lookup as the high-tension provider, for the readouts events interface; always
        /// pairs the connection point with a new empty list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint RetVal = null;

            // Interface ID for the readouts events, distinct from the one the high-tension
            // provider asks for.
            System.Guid tmp = new System.Guid(new byte[] {
                184, 208, 109, 106,
                152, 142, 48, 64,
                144, 146, 200, 52,
                168, 221, 147, 25 });
            ((IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmp, out RetVal);
            m_ConnectionPoint = RetVal;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_BeamCurrentChanged(IFieldEmissionGunReadoutsEvents2_BeamCurrentChangedEventHandler handler)
        {
            IFieldEmissionGunReadoutsEvents2_SinkHelper eventSink;
            int cookie;
            // Monitor on the provider, shared with the remove methods and Dispose.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                // Fresh sink per call with only the BeamCurrentChanged delegate set below, so
                // every registration has its own cookie.
                eventSink = new IFieldEmissionGunReadoutsEvents2_SinkHelper();
                cookie = 0;
                // Cookie from Advise is stored before the sink joins the list, so Dispose and
                // remove always have a cookie to unadvise.
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_BeamCurrentChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSink);
            }

            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_BeamCurrentChanged(IFieldEmissionGunReadoutsEvents2_BeamCurrentChangedEventHandler handler)
        {
            int eventHelperCount;
            int it = 0;
            IFieldEmissionGunReadoutsEvents2_SinkHelper eventSink;
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // Count before removal; 1 means the sink about to match is the last connection
                    // of any readout event.
                    eventHelperCount = this.m_aEventSinkHelpers.Count;
                    it = 0;
                    if (0 < eventHelperCount)
                    {
                        do
                        {
                            eventSink = (IFieldEmissionGunReadoutsEvents2_SinkHelper)m_aEventSinkHelpers[it];
                            // Matches only sinks whose BeamCurrentChanged delegate equals the
                            // handler; sinks for the other three events are skipped.
                            if ((eventSink.m_BeamCurrentChangedDelegate != null) && (eventSink.m_BeamCurrentChangedDelegate.Equals(handler) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(it);
                                m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                // Example: one beam-current sink and one temperature sink give
                                // count 2, so removing the beam sink keeps the connection for the
                                // temperature sink.
                                if (eventHelperCount == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Exits before the list shifted by RemoveAt is indexed again.
                                break;
                            }
                        } while ((++it < eventHelperCount));
                    }
                }
            }

            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void add_EmissionCurrentChanged(IFieldEmissionGunReadoutsEvents2_EmissionCurrentChangedEventHandler handler)
        {
            IFieldEmissionGunReadoutsEvents2_SinkHelper eventSink;
            int cookie;
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSink = new IFieldEmissionGunReadoutsEvents2_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // Sets only the EmissionCurrentChanged delegate on this new sink.
                eventSink.m_EmissionCurrentChangedDelegate = (handler);
                this.m_aEventSinkHelpers.Add(eventSink);
            }

            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_EmissionCurrentChanged(IFieldEmissionGunReadoutsEvents2_EmissionCurrentChangedEventHandler handler)
        {
            int eventHelperCount;
            int it = 0;
            IFieldEmissionGunReadoutsEvents2_SinkHelper eventSink;
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    eventHelperCount = this.m_aEventSinkHelpers.Count;
                    it = 0;
                    if (0 < eventHelperCount)
                    {
                        do
                        {
                            eventSink = (IFieldEmissionGunReadoutsEvents2_SinkHelper)m_aEventSinkHelpers[it];
                            // First sink whose EmissionCurrentChanged delegate equals the handler.
                            if ((eventSink.m_EmissionCurrentChangedDelegate != null) && (eventSink.m_EmissionCurrentChangedDelegate.Equals(handler) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(it);
                                m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                // Last sink removed: release and reset, so a later add reconnects
                                // through Init.
                                if (eventHelperCount == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        } while ((++it < eventHelperCount));
                    }
                }
            }

            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void add_ExtractorVoltageChanged(IFieldEmissionGunReadoutsEvents2_ExtractorVoltageChangedEventHandler handler)
        {
            IFieldEmissionGunReadoutsEvents2_SinkHelper eventSink;
            int cookie;
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSink = new IFieldEmissionGunReadoutsEvents2_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // Sets only the ExtractorVoltageChanged delegate on this new sink.
                eventSink.m_ExtractorVoltageChangedDelegate = (handler);
                this.m_aEventSinkHelpers.Add(eventSink);
            }

            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_ExtractorVoltageChanged(IFieldEmissionGunReadoutsEvents2_ExtractorVoltageChangedEventHandler handler)
        {
            int eventHelperCount;
            int it = 0;
            IFieldEmissionGunReadoutsEvents2_SinkHelper eventSink;
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    eventHelperCount = this.m_aEventSinkHelpers.Count;
                    it = 0;
                    if (0 < eventHelperCount)
                    {
                        do
                        {
                            eventSink = (IFieldEmissionGunReadoutsEvents2_SinkHelper)m_aEventSinkHelpers[it];
                            // First sink whose ExtractorVoltageChanged delegate equals the
                            // handler; no match leaves everything unchanged.
                            if ((eventSink.m_ExtractorVoltageChangedDelegate != null) && (eventSink.m_ExtractorVoltageChangedDelegate.Equals(handler) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(it);
                                m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                if (eventHelperCount == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        } while ((++it < eventHelperCount));
                    }
                }
            }

            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void add_TemperatureChanged(IFieldEmissionGunReadoutsEvents2_TemperatureChangedEventHandler handler)
        {
            IFieldEmissionGunReadoutsEvents2_SinkHelper eventSink;
            int cookie;
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSink = new IFieldEmissionGunReadoutsEvents2_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // Sets only the TemperatureChanged delegate on this new sink.
                eventSink.m_TemperatureChangedDelegate = (handler);
                this.m_aEventSinkHelpers.Add(eventSink);
            }

            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_TemperatureChanged(IFieldEmissionGunReadoutsEvents2_TemperatureChangedEventHandler handler)
        {
            int eventHelperCount;
            int it = 0;
            IFieldEmissionGunReadoutsEvents2_SinkHelper eventSink;
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    eventHelperCount = this.m_aEventSinkHelpers.Count;
                    it = 0;
                    if (0 < eventHelperCount)
                    {
                        do
                        {
                            eventSink = (IFieldEmissionGunReadoutsEvents2_SinkHelper)m_aEventSinkHelpers[it];
                            // First sink whose TemperatureChanged delegate equals the handler.
                            if ((eventSink.m_TemperatureChangedDelegate != null) && (eventSink.m_TemperatureChangedDelegate.Equals(handler) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(it);
                                m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                // Disconnects once the list would be empty, as in the other remove
                                // methods.
                                if (eventHelperCount == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        } while ((++it < eventHelperCount));
                    }
                }
            }

            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Validates the container type at once and defers the connection-point lookup to the first
        /// add.
        /// </summary>
        public IFieldEmissionGunReadoutsEvents2_EventProvider(object container)
        {
            this.m_wkConnectionPointContainer = new System.WeakReference((IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Unadvises each remaining readout sink, releases the connection point and resets the
        /// provider; repeat calls find m_ConnectionPoint null and skip that work.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (IFieldEmissionGunReadoutsEvents2_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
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
    /// Sink for the flashing events interface, with the same attributes as the readouts sink.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IFieldEmissionGunFlashingEvents2_SinkHelper : IFieldEmissionGunFlashingEvents2
    {
        /// <summary>
        /// Each field receives one flashing event; when a field is null, its callback returns
        /// without doing anything.
        /// </summary>
        public IFieldEmissionGunFlashingEvents2_AdvisedFlashingChangedEventHandler m_AdvisedFlashingChangedDelegate;
        public IFieldEmissionGunFlashingEvents2_HighTemperatureFlashingCountChangedEventHandler m_HighTemperatureFlashingCountChangedDelegate;
        public IFieldEmissionGunFlashingEvents2_FlashingCompletedEventHandler m_FlashingCompletedDelegate;
        public IFieldEmissionGunFlashingEvents2_PostLowTemperatureFlashingActionChangedEventHandler m_PostLowTemperatureFlashingActionChangedDelegate;

        /// <summary>
        /// Zero until assigned; holds the connection cookie that identifies this sink when it is
        /// unadvised.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The flashing type enum value is passed to the delegate exactly as received.
        /// </summary>
        public void AdvisedFlashingChanged(enFegFlashingType newVal)
        {
            if ((this.m_AdvisedFlashingChangedDelegate != null))
            {
                this.m_AdvisedFlashingChangedDelegate.Invoke(newVal);
            }
        }


        /// <summary>
        /// Forwards the high-temperature flashing count unchanged.
        /// </summary>
        public void HighTemperatureFlashingCountChanged(int newVal)
        {
            if ((this.m_HighTemperatureFlashingCountChangedDelegate != null))
            {
                this.m_HighTemperatureFlashingCountChangedDelegate.Invoke(newVal);
            }
        }

        /// <summary>
        /// Forwards the completion result flag unchanged.
        /// </summary>
        public void FlashingCompleted(bool success)
        {
            if ((this.m_FlashingCompletedDelegate != null))
            {
                this.m_FlashingCompletedDelegate.Invoke(success);
            }
        }

        /// <summary>
        /// Forwards the post-flashing action enum value unchanged.
        /// </summary>
        public void PostLowTemperatureFlashingActionChanged(enPostFlashingAction newVal)
        {
            if ((this.m_PostLowTemperatureFlashingActionChangedDelegate != null))
            {
                this.m_PostLowTemperatureFlashingActionChangedDelegate.Invoke(newVal);
            }
        }

        /// <summary>
        /// Internal constructor; cookie 0 and all four delegates null until whoever advises the
        /// sink fills them in.
        /// </summary>
        internal IFieldEmissionGunFlashingEvents2_SinkHelper()
        {
            this.m_dwCookie = 0;
            m_AdvisedFlashingChangedDelegate = null;
            m_HighTemperatureFlashingCountChangedDelegate = null;
            m_FlashingCompletedDelegate = null;
            m_PostLowTemperatureFlashingActionChangedDelegate = null;
        }
    }
}
