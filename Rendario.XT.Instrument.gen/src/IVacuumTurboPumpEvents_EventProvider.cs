/*
 * Lets .NET code subscribe to six turbo pump events by advising one
 * IVacuumTurboPumpEvents_SinkHelper per handler on a COM connection point obtained from the
 * container given to the constructor. Init looks the connection point up lazily on the first add.
 * It is released when the last helper is removed or on Dispose, after which the next add looks it
 * up again. Every add records the helper's Advise cookie. Every remove finds the first helper
 * whose delegate for that event equals the handler and unadvises it with that cookie. All changes
 * to the shared fields happen under a lock on this instance.
 */
#pragma warning disable 1591

namespace Rendario.XT.Instrument.gen
{
    internal sealed partial class IVacuumTurboPumpEvents_EventProvider : global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_Event, global::System.IDisposable
    {
        /// <summary>
        /// Stored by the constructor and read only by Init; it outlives each release of the
        /// connection point, which lets a later add reconnect.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Every helper currently advised, one per add call. It holds the cookies that remove and
        /// Dispose need for Unadvise, and it is null exactly when m_ConnectionPoint is null.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add, and again after the last remove or after Dispose.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init()
        {
            global::System.Guid guid;
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint pCPOut = null;
            // These bytes are the interface identifier of the event interface the sinks implement;
            // FindConnectionPoint is asked for the connection point matching it.
            guid = new global::System.Guid(new byte[] {86,136,87,233,211,39,79,75,165,31,18,193,124,89,68,6});
            // pCPOut receives the connection point for that identifier; the container itself is
            // neither released nor changed.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pCPOut);
            m_ConnectionPoint = pCPOut;
            // Always a new empty list, which is correct because Init runs only after the old list
            // has been cleared to null.
            this.m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }
        
        public void add_OnStateChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnStateChangedEventHandler handler)
        {
            // The lock covers the lazy Init as well, so two first subscriptions cannot both create
            // a list and a connection point.
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // Each helper implements all six callbacks, but only the one delegate set below is
                // non-null; the other five events reach it and are dropped.
                global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_SinkHelper helper = new global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, the helper is never listed and nothing needs undoing.
                m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is kept on the helper itself, because remove and Dispose pass it to
                // Unadvise.
                helper.m_dwCookie = cookie;
                helper.m_OnStateChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        public void remove_OnStateChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnStateChangedEventHandler handler)
        {
            lock (this)
            {
                // A removal with nothing added, or after the last removal or Dispose, returns
                // without effect.
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                // n is read before RemoveAt changes the count; the break keeps the loop from
                // running past the shortened list.
                int n = m_aEventSinkHelpers.Count;
                for (int i = 0; i < n; ++i)
                {
                    global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_SinkHelper helper = (global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Equals on delegates compares target and method, so an equal but separately
                    // created handler matches. Only the first matching helper is removed per call.
                    if (helper.m_OnStateChangedDelegate != null && helper.m_OnStateChangedDelegate.Equals(handler))
                    {
                        // Removed from the list first; the cookie is still reachable through the
                        // local helper for Unadvise.
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // n counts helpers for all six events, so the connection point is released
                        // only when this was the single remaining subscription of any kind. For
                        // example, with one state handler and one color handler, n is 2, and
                        // removing the state handler keeps the connection.
                        if (n == 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Same sequence as add_OnStateChanged, storing the handler in the speed-ready field.
        /// </summary>
        public void add_OnSpeedReadySignalChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnSpeedReadySignalChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_SinkHelper helper = new global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnSpeedReadySignalChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        public void remove_OnSpeedReadySignalChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnSpeedReadySignalChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int n = m_aEventSinkHelpers.Count;
                for (int i = 0; i < n; ++i)
                {
                    global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_SinkHelper helper = (global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Only helpers added through add_OnSpeedReadySignalChanged have this field
                    // set, so handlers for the other events are never matched here.
                    if (helper.m_OnSpeedReadySignalChangedDelegate != null && helper.m_OnSpeedReadySignalChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (n == 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Adding the same speed-percentage handler twice advises two helpers, so each change
        /// reaches it twice until both are removed.
        /// </summary>
        public void add_OnSpeedPercentageChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnSpeedPercentageChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_SinkHelper helper = new global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnSpeedPercentageChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        public void remove_OnSpeedPercentageChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnSpeedPercentageChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int n = m_aEventSinkHelpers.Count;
                for (int i = 0; i < n; ++i)
                {
                    global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_SinkHelper helper = (global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // A handler that was never added matches nothing, and the loop ends with no
                    // change.
                    if (helper.m_OnSpeedPercentageChangedDelegate != null && helper.m_OnSpeedPercentageChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (n == 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Like the other adds, a new subscription after everything was removed runs Init again
        /// before Advise.
        /// </summary>
        public void add_OnStandbyModeChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnStandbyModeChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_SinkHelper helper = new global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnStandbyModeChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        public void remove_OnStandbyModeChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnStandbyModeChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int n = m_aEventSinkHelpers.Count;
                for (int i = 0; i < n; ++i)
                {
                    global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_SinkHelper helper = (global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // The same removal rule applies: the first helper whose standby delegate
                    // equals the handler is unadvised and dropped.
                    if (helper.m_OnStandbyModeChangedDelegate != null && helper.m_OnStandbyModeChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (n == 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Stores the handler in the fan-state field of a freshly advised helper.
        /// </summary>
        public void add_OnFanStateModeChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnFanStateModeChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_SinkHelper helper = new global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnFanStateModeChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        public void remove_OnFanStateModeChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnFanStateModeChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int n = m_aEventSinkHelpers.Count;
                for (int i = 0; i < n; ++i)
                {
                    global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_SinkHelper helper = (global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (helper.m_OnFanStateModeChangedDelegate != null && helper.m_OnFanStateModeChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // If this removal empties the list, the next add of any event reconnects
                        // through Init.
                        if (n == 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// The color subscription follows the same Init, Advise, store, list order as the other
        /// five events.
        /// </summary>
        public void add_OnColorChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnColorChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_SinkHelper helper = new global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnColorChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        public void remove_OnColorChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnColorChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int n = m_aEventSinkHelpers.Count;
                for (int i = 0; i < n; ++i)
                {
                    global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_SinkHelper helper = (global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Only the color field is compared here; a color handler added twice needs two
                    // calls to remove both.
                    if (helper.m_OnColorChangedDelegate != null && helper.m_OnColorChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (n == 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Only stores the container. An explicit cast throws InvalidCastException when container
        /// does not support IConnectionPointContainer, and no connection is made until the first
        /// add.
        /// </summary>
        public IVacuumTurboPumpEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }
        
        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                // When nothing is connected, the method goes straight to SuppressFinalize, so
                // repeated Dispose calls do no further work.
                if (m_ConnectionPoint != null)
                {
                    // The list is walked without removing entries, because it is dropped in one
                    // step after the connection point is released.
                    foreach (IVacuumTurboPumpEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // After this, both fields are null again, so a later add would reconnect
                    // through Init with the stored container.
                    m_aEventSinkHelpers = null;
                }
            }
            // Called outside the lock, whether or not anything was connected.
            global::System.GC.SuppressFinalize(this);
        }
    }
}

#pragma warning restore 1591
