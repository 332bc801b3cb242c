/*
 * Receives line-mode settings callbacks through the COM event interface and passes each call's
 * arguments unchanged to the delegate stored for that event; when that delegate is null, the call
 * is dropped.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class ILineModeSettingsEvents_SinkHelper : Rendario.XT.Instrument.gen.ILineModeSettingsEvents {
        
        public Rendario.XT.Instrument.gen.ILineModeSettingsEvents_OnResolutionChangedEventHandler m_OnResolutionChangedDelegate;

        public Rendario.XT.Instrument.gen.ILineModeSettingsEvents_OnPositionChangedEventHandler m_OnPositionChangedDelegate;
        
        /// <summary>
        /// Zero from the constructor until the code that connects this sink assigns it.
        /// </summary>
        public int m_dwCookie;
        
        public void OnResolutionChanged(int horizontalUm, int pitchUm, int distanceUm) {
            if ((this.m_OnResolutionChangedDelegate != null)) {
                this.m_OnResolutionChangedDelegate(horizontalUm, pitchUm, distanceUm);
            }
        }
        
        public void OnPositionChanged(double position) {
            if ((this.m_OnPositionChangedDelegate != null)) {
                this.m_OnPositionChangedDelegate(position);
            }
        }
        
        /// <summary>
        /// Internal, so only this assembly creates instances; both delegates start null, so every
        /// callback is ignored until a handler is assigned.
        /// </summary>
        internal ILineModeSettingsEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnResolutionChangedDelegate = null;
            this.m_OnPositionChangedDelegate = null;
        }
    }
}
