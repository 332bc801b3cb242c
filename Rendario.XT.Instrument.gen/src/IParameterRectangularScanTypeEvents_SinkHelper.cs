/*
 * Implements IParameterRectangularScanTypeEvents for one advise and passes each OnValueChanged
 * call, with its enParameterRectangularScanType value, to the handler the event provider stored,
 * skipping the call while none is set.
 */
namespace Rendario.XT.Instrument.gen {
    
    
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IParameterRectangularScanTypeEvents_SinkHelper : Rendario.XT.Instrument.gen.IParameterRectangularScanTypeEvents {
        
        public IParameterRectangularScanTypeEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;

        /// <summary>
        /// 0 until the provider copies in the cookie Advise returned; Unadvise needs it.
        /// </summary>
        public int m_dwCookie;
        
        public void OnValueChanged(Rendario.XT.Instrument.gen.enParameterRectangularScanType value) {
            if ((this.m_OnValueChangedDelegate != null)) {
                this.m_OnValueChangedDelegate(value);
            }
        }
        
        internal IParameterRectangularScanTypeEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnValueChangedDelegate = null;
        }
    }
}
