/*
 * Receives OnValueChanged callbacks of IParameterMillModeEvents and passes the enParameterMillMode
 * value to m_OnValueChangedDelegate, dropping it when that is null; m_dwCookie keeps the Advise
 * cookie the event provider needs to unadvise this sink.
 */
namespace Rendario.XT.Instrument.gen {
    
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IParameterMillModeEvents_SinkHelper : IParameterMillModeEvents {
        
        public IParameterMillModeEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        
        public int m_dwCookie;
        
        public void OnValueChanged(enParameterMillMode value) {
            if ((this.m_OnValueChangedDelegate != null)) {
                this.m_OnValueChangedDelegate(value);
                return;
            }
        }
        
        internal IParameterMillModeEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnValueChangedDelegate = null;
        }
    }
}
