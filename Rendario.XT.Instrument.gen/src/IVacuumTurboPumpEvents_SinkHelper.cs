/*
 * Receives a turbo pump's six event callbacks through IVacuumTurboPumpEvents and passes each to
 * the delegate in the matching public field. IVacuumTurboPumpEvents_EventProvider creates one
 * helper per subscribed handler, sets only that handler's field and m_dwCookie, and advises it.
 * Callbacks for the other five events find a null field and do nothing.
 */
#pragma warning disable 1591

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so callers reach the
    /// object only through IVacuumTurboPumpEvents; FHidden hides it from type-library browsers.
    /// </summary>
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IVacuumTurboPumpEvents_SinkHelper : global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents
    {
        public global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        
        public global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnSpeedReadySignalChangedEventHandler m_OnSpeedReadySignalChangedDelegate;
        
        public global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnSpeedPercentageChangedEventHandler m_OnSpeedPercentageChangedDelegate;
        
        public global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnStandbyModeChangedEventHandler m_OnStandbyModeChangedDelegate;
        
        public global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnFanStateModeChangedEventHandler m_OnFanStateModeChangedDelegate;
        
        public global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnColorChangedEventHandler m_OnColorChangedDelegate;
        
        /// <summary>
        /// Holds the cookie returned by Advise, which the provider later passes to Unadvise on
        /// remove or Dispose; it stays zero until then.
        /// </summary>
        public int m_dwCookie;
        
        public void OnStateChanged(global::Rendario.XT.Instrument.gen.VacuumTurboPumpState newState)
        {
            // Lets a helper that holds a different event's handler ignore this callback, and drops
            // any call that arrives before the provider stores the delegate.
            if (m_OnStateChangedDelegate != null)
            {
                m_OnStateChangedDelegate(newState);
            }
        }
        
        public void OnSpeedReadySignalChanged(bool newSpeedReadySignal)
        {
            if (m_OnSpeedReadySignalChangedDelegate != null)
            {
                m_OnSpeedReadySignalChangedDelegate(newSpeedReadySignal);
            }
        }
        
        public void OnSpeedPercentageChanged(int newSpeedPercentage)
        {
            if (m_OnSpeedPercentageChangedDelegate != null)
            {
                // newSpeedPercentage is forwarded as received; nothing here checks its range.
                m_OnSpeedPercentageChangedDelegate(newSpeedPercentage);
            }
        }
        
        public void OnStandbyModeChanged(bool newStandbyMode)
        {
            if (m_OnStandbyModeChangedDelegate != null)
            {
                m_OnStandbyModeChangedDelegate(newStandbyMode);
            }
        }
        
        public void OnFanStateModeChanged(bool newFanStateMode)
        {
            if (m_OnFanStateModeChangedDelegate != null)
            {
                m_OnFanStateModeChangedDelegate(newFanStateMode);
            }
        }
        
        public void OnColorChanged(global::Rendario.XT.Instrument.gen.VacuumDeviceColor newColor)
        {
            if (m_OnColorChangedDelegate != null)
            {
                m_OnColorChangedDelegate(newColor);
            }
        }
        
        /// <summary>
        /// Internal, so only this assembly creates helpers. Every field starts null or zero,
        /// matching its default, so all callbacks are no-ops until the provider fills one in.
        /// </summary>
        internal IVacuumTurboPumpEvents_SinkHelper()
            : base()
        {
            m_dwCookie = 0;
            m_OnStateChangedDelegate = null;
            m_OnSpeedReadySignalChangedDelegate = null;
            m_OnSpeedPercentageChangedDelegate = null;
            m_OnStandbyModeChangedDelegate = null;
            m_OnFanStateModeChangedDelegate = null;
            m_OnColorChangedDelegate = null;
        }
    }
}

#pragma warning restore 1591
