/*
 * Lets .NET code subscribe to a vacuum gauge's four events by attaching one
 * IVacuumGaugeEvents_SinkHelper per handler to a COM connection point taken from the container
 * given to the constructor. The first add call looks the connection point up through Init and
 * creates the helper list. Each add advises a new helper and records its cookie. Each remove finds
 * the first helper holding an equal delegate and unadvises it, and when that helper was the last
 * one it also releases the connection point. m_ConnectionPoint and m_aEventSinkHelpers are null
 * together or set together, and every method that changes them holds the lock on this instance.
 */
#pragma warning disable 1591

namespace Rendario.XT.Instrument.gen
{
    internal sealed partial class IVacuumGaugeEvents_EventProvider : global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_Event, global::System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor and read only by Init, so it can be used again after the
        /// connection point has been released.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per add call, in the order added. It is null before the first add, after
        /// the last remove and after Dispose.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null exactly when m_aEventSinkHelpers is null; add checks this field, remove checks the
        /// list.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init()
        {
            global::System.Guid guid;
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint pCPOut = null;
            // The 16 bytes form the interface identifier the container is asked for a connection
            // point on; it has to match the event interface the sink helpers implement.
            guid = new global::System.Guid(new byte[] {40,221,191,68,148,211,220,78,134,251,88,248,123,186,207,131});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pCPOut);
            m_ConnectionPoint = pCPOut;
            // Created here and only here, next to the connection point, which keeps both fields
            // set or cleared together; Init runs only while both are null, so no advised helper is
            // lost.
            this.m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }
        
        public void add_OnStateChanged(global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_OnStateChangedEventHandler handler)
        {
            // Locking the provider makes the Init check, the Advise call and the list update one
            // step with respect to other add, remove and Dispose calls on this instance.
            lock (this)
            {
                // True before the first subscription, after the last one is removed and after
                // Dispose, so a fresh add in any of these states looks the connection point up
                // again.
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // A new helper is made for every handler, even one already added, so adding the
                // same delegate twice gives two connections and two calls per event.
                global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_SinkHelper helper = new global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_SinkHelper();
                int cookie = 0;
                // Advise hands the helper to the event source before its delegate is stored; a
                // callback arriving in between meets the helper's null check and is ignored.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnStateChangedDelegate = handler;
                // The helper is added only after Advise has returned a cookie, so every listed
                // helper can later be unadvised.
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        public void remove_OnStateChanged(global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_OnStateChangedEventHandler handler)
        {
            lock (this)
            {
                // Nothing was added, or everything was removed or disposed; the removal then does
                // nothing.
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                // n is the count before removal. Nothing runs after RemoveAt except the break, so
                // the shifted indices never matter.
                int n = m_aEventSinkHelpers.Count;
                for (int i = 0; i < n; ++i)
                {
                    global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_SinkHelper helper = (global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Delegate Equals compares target and method, so a handler built again from
                    // the same method and object still matches. Only the first match is removed: a
                    // handler added twice needs two remove calls.
                    if (helper.m_OnStateChangedDelegate != null && helper.m_OnStateChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // n == 1 means the list held only this helper and is now empty, so the
                        // connection point is released and both fields are cleared. With n == 2,
                        // one helper stays advised and the connection point is kept.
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
        /// Same steps as add_OnStateChanged, except the handler goes into the helper's
        /// pressure-band field.
        /// </summary>
        public void add_OnPressureBandChanged(global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_OnPressureBandChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_SinkHelper helper = new global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnPressureBandChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        public void remove_OnPressureBandChanged(global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_OnPressureBandChangedEventHandler handler)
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
                    global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_SinkHelper helper = (global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Helpers added for the other three events have this field null and are
                    // skipped, so only pressure-band subscriptions can match.
                    if (helper.m_OnPressureBandChangedDelegate != null && helper.m_OnPressureBandChangedDelegate.Equals(handler))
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
        /// Follows the same sequence: Init if needed, Advise a new helper, store the cookie and
        /// delegate, then list the helper.
        /// </summary>
        public void add_OnPressureChanged(global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_OnPressureChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_SinkHelper helper = new global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnPressureChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        public void remove_OnPressureChanged(global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_OnPressureChangedEventHandler handler)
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
                    global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_SinkHelper helper = (global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (helper.m_OnPressureChangedDelegate != null && helper.m_OnPressureChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Removing the last pressure subscription also disconnects any other
                        // events only if none remain, because n counts helpers of all four kinds.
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
        
        public void add_OnColorChanged(global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_OnColorChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_SinkHelper helper = new global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnColorChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        public void remove_OnColorChanged(global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_OnColorChangedEventHandler handler)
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
                    global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_SinkHelper helper = (global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // As in the other removes, a handler that was never added matches nothing and
                    // the loop ends without any change.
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
        /// No COM call is made here, and the connection point is found only on the first add. An
        /// explicit cast throws InvalidCastException when container does not support
        /// IConnectionPointContainer.
        /// </summary>
        public IVacuumGaugeEvents_EventProvider(object container)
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
                // When nothing is connected, Dispose skips straight to SuppressFinalize, so
                // calling it twice or before any add is harmless.
                if (m_ConnectionPoint != null)
                {
                    // The list is walked without removing entries, because it is discarded as a
                    // whole below.
                    foreach (IVacuumGaugeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // With both fields null, a later add would reconnect through Init, using the
                    // container kept from the constructor.
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock and is reached whether or not anything was connected.
            global::System.GC.SuppressFinalize(this);
        }
    }
}

#pragma warning restore 1591
