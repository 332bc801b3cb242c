/*
 * Implements IVacuumOnOffDeviceEvents for one advise: the event provider fills either the state or
 * the color slot plus the cookie, and each callback, with its VacuumOnOffDeviceState or
 * VacuumDeviceColor, reaches a handler only when its own slot is set, so a sink made for one event
 * ignores the other.
 */
namespace Rendario.XT.Instrument.gen {
    
    
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IVacuumOnOffDeviceEvents_SinkHelper : Rendario.XT.Instrument.gen.IVacuumOnOffDeviceEvents {
        
        public IVacuumOnOffDeviceEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        
        public IVacuumOnOffDeviceEvents_OnColorChangedEventHandler m_OnColorChangedDelegate;

        /// <summary>
        /// Starts at 0; the provider writes the Advise cookie here so Unadvise can find this sink.
        /// </summary>
        public int m_dwCookie;
        
        public void OnStateChanged(Rendario.XT.Instrument.gen.VacuumOnOffDeviceState newState) {
            if ((this.m_OnStateChangedDelegate != null)) {
                this.m_OnStateChangedDelegate(newState);
            }
        }
        
        public void OnColorChanged(Rendario.XT.Instrument.gen.VacuumDeviceColor newColor) {
            if ((this.m_OnColorChangedDelegate != null)) {
                this.m_OnColorChangedDelegate(newColor);
            }
        }
        
        internal IVacuumOnOffDeviceEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnStateChangedDelegate = null;
            this.m_OnColorChangedDelegate = null;
        }
    }
}
