/*
 * Sends two commands for detector temperature control; both take no arguments and return nothing.
 * The events interface in this namespace reports a SuperXTemperatureControlState value through
 * StateChanged.
 */
namespace IomAcquisitionEdxRCW {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("4EF04BCD-9B11-4712-94D3-1F24665F7A93")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISuperXTemperatureControl {
        
        /// <summary>
        /// Each call returns when the native method returns, and a failing HRESULT becomes an
        /// exception; this signature does not show whether the temperature change has finished by
        /// then.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GotoOperationalTemperature();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartDefrosting();
    }
}
