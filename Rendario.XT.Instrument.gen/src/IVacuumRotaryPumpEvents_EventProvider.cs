/*
 * Bridges a COM object's IVacuumRotaryPumpEvents to .NET delegates. The sink helper is what the
 * COM source calls, and it forwards each callback to the delegate set on it. The event provider
 * lazily finds the connection point on the source and gives each subscribed handler its own sink
 * helper and Advise cookie. Removing the last handler, or calling Dispose, unadvises the helpers
 * and releases the connection point, and a later subscription looks it up again.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

// Event interface Rendario.XT.Instrument.gen.IVacuumRotaryPumpEvents
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IVacuumRotaryPumpEvents_SinkHelper
        :  IVacuumRotaryPumpEvents
    {
        /// <summary>
        /// One delegate per pump event; each add_ in the provider assigns one of them on the helper
        /// it advises, and the matching callback below forwards to it.
        /// </summary>
        public IVacuumRotaryPumpEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        public IVacuumRotaryPumpEvents_OnSpeedModeChangedEventHandler m_OnSpeedModeChangedDelegate;
        public IVacuumRotaryPumpEvents_OnColorChangedEventHandler m_OnColorChangedDelegate;
        /// <summary>
        /// Cookie from Advise, kept so the provider can Unadvise this exact connection.
        /// </summary>
        public int m_dwCookie;



        #region IVacuumRotaryPumpEvents Members

        /// <summary>
        /// Called by the COM source; when no delegate is set, the call returns with no effect.
        /// </summary>
        public void OnStateChanged(VacuumRotaryPumpState state)
        {
            if(m_OnStateChangedDelegate != null)
            {
                m_OnStateChangedDelegate(state);
                return;
            }
        }

        /// <summary>
        /// Forwards the speed-mode callback to its delegate when one is set; otherwise nothing
        /// happens.
        /// </summary>
        public void OnSpeedModeChanged(VacuumRotaryPumpSpeedMode mode)
        {
            if(m_OnSpeedModeChangedDelegate != null)
            {
                m_OnSpeedModeChangedDelegate(mode);
                return;
            }
        }

        /// <summary>
        /// Color callback, forwarded only when m_OnColorChangedDelegate is set.
        /// </summary>
        public void OnColorChanged(VacuumDeviceColor color)
        {
            if(m_OnColorChangedDelegate != null)
            {
                m_OnColorChangedDelegate(color);
                return;
            }
        }

        /// <summary>
        /// Internal, so only this assembly creates helpers; every delegate starts null and the
        /// cookie starts at 0 until the provider's add_ method fills them.
        /// </summary>
        internal IVacuumRotaryPumpEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnStateChangedDelegate = null;
            m_OnSpeedModeChangedDelegate = null;
            m_OnColorChangedDelegate = null;
        }

        #endregion
    }

    sealed internal partial class IVacuumRotaryPumpEvents_EventProvider : IVacuumRotaryPumpEvents_Event, IDisposable
    {
        /// <summary>
        /// COM source, cast in the constructor; Init asks it for the pump-events connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One helper per active subscription; null while no connection is open.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null until the first add_, and again after the last remove_ or Dispose; every add_ tests
        /// it to decide whether to run Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point and starts an empty helper list; if FindConnectionPoint
        /// throws, both fields are left unchanged.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;

            // Fixed IID of the outgoing event interface, passed by ref to FindConnectionPoint.
            Guid tmp = new Guid(new byte[] { 0xc8, 0x0, 0x9d, 0x5d, 0xff, 0x1b, 0xe7, 0x48, 0xa5, 0x3b, 0x9, 0xb2, 0x78, 0x10, 0x11, 0xd1 });

            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

    #region IVacuumRotaryPumpEvents_Event Member

        /// <summary>
        /// Each call advises a new helper that holds only this handler and records its cookie, so
        /// one handler added twice is called twice per event.
        /// </summary>
        public void add_OnStateChanged(IVacuumRotaryPumpEvents_OnStateChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint==null) Init();

                IVacuumRotaryPumpEvents_SinkHelper oSinkHelper = new IVacuumRotaryPumpEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(oSinkHelper, out cookie);
                oSinkHelper.m_dwCookie = cookie;
                oSinkHelper.m_OnStateChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(oSinkHelper);
            }
        }

        /// <summary>
        /// Example: with a state handler and a color handler registered, cnt is 2, so removing the
        /// state handler unadvises its helper and breaks, keeping the connection point for the
        /// color handler.
        /// </summary>
        public void remove_OnStateChanged(IVacuumRotaryPumpEvents_OnStateChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers == null) return;

                int cnt = this.m_aEventSinkHelpers.Count;

                for (int i = 0; i < cnt; i++)
                {
                    IVacuumRotaryPumpEvents_SinkHelper oSinkHelper = (IVacuumRotaryPumpEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if (oSinkHelper.m_OnStateChangedDelegate!=null && oSinkHelper.m_OnStateChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);

                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);

                        // cnt was taken before RemoveAt, so only a list that held exactly one
                        // helper reaches the release below.
                        if (cnt > 1) break;

                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Speed-mode subscription, with the same lazy Init and per-handler Advise.
        /// </summary>
        public void add_OnSpeedModeChanged(IVacuumRotaryPumpEvents_OnSpeedModeChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint==null) Init();

                IVacuumRotaryPumpEvents_SinkHelper oSinkHelper = new IVacuumRotaryPumpEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(oSinkHelper, out cookie);
                oSinkHelper.m_dwCookie = cookie;
                oSinkHelper.m_OnSpeedModeChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(oSinkHelper);
            }
        }

        /// <summary>
        /// Removes only the first helper whose speed-mode delegate equals handler; an unmatched
        /// handler leaves everything as it is.
        /// </summary>
        public void remove_OnSpeedModeChanged(IVacuumRotaryPumpEvents_OnSpeedModeChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers == null) return;

                int cnt = this.m_aEventSinkHelpers.Count;

                for (int i = 0; i < cnt; i++)
                {
                    IVacuumRotaryPumpEvents_SinkHelper oSinkHelper = (IVacuumRotaryPumpEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if (oSinkHelper.m_OnSpeedModeChangedDelegate!=null && oSinkHelper.m_OnSpeedModeChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);

                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);

                        if (cnt > 1) break;

                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Color subscription; the helper is appended after Advise returns its cookie.
        /// </summary>
        public void add_OnColorChanged(IVacuumRotaryPumpEvents_OnColorChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint==null) Init();

                IVacuumRotaryPumpEvents_SinkHelper oSinkHelper = new IVacuumRotaryPumpEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(oSinkHelper, out cookie);
                oSinkHelper.m_dwCookie = cookie;
                oSinkHelper.m_OnColorChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(oSinkHelper);
            }
        }

        /// <summary>
        /// When the removed color helper was the last one, the connection point is released and the
        /// list is nulled, so the next add_ runs Init.
        /// </summary>
        public void remove_OnColorChanged(IVacuumRotaryPumpEvents_OnColorChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers == null) return;

                int cnt = this.m_aEventSinkHelpers.Count;

                for (int i = 0; i < cnt; i++)
                {
                    IVacuumRotaryPumpEvents_SinkHelper oSinkHelper = (IVacuumRotaryPumpEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if (oSinkHelper.m_OnColorChangedDelegate!=null && oSinkHelper.m_OnColorChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);

                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);

                        if (cnt > 1) break;

                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
        }

    #endregion

        #region IDisposable Member

        /// <summary>
        /// A source that is not an IConnectionPointContainer fails here with InvalidCastException;
        /// connecting waits for the first add_.
        /// </summary>
        public IVacuumRotaryPumpEvents_EventProvider(Object reference)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)reference;
        }

        /// <summary>
        /// Unadvises every remaining helper by its cookie, releases the connection point and nulls
        /// both fields; a second call finds m_ConnectionPoint null and skips all of this.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IVacuumRotaryPumpEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }

}
