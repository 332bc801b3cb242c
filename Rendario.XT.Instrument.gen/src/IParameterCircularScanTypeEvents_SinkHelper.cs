/*
 * Receives OnValueChanged from the event source and passes the enParameterCircularScanType value
 * to the delegate set by the provider, if one is set.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Coupled event handler for events and coclass
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IParameterCircularScanTypeEvents_SinkHelper : IParameterCircularScanTypeEvents {
        
        public IParameterCircularScanTypeEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        
        /// <summary>
        /// Cookie from Advise, which the provider uses to unadvise this helper.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Starts with no delegate and a zero cookie; the provider sets both right after Advise.
        /// </summary>
        internal IParameterCircularScanTypeEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnValueChangedDelegate = null;
        }

        /// <summary>
        /// Passes newValue to the handler unchanged. With no delegate set, the call does nothing.
        /// </summary>
        public void OnValueChanged(enParameterCircularScanType newValue) {
            if (this.m_OnValueChangedDelegate != null) {
                this.m_OnValueChangedDelegate(newValue);
            }
        }
    }
}
