/*
 * Exposes one read-only value, HighestSegmentTemperature, which is read through a single getter
 * call into the native object.
 */
namespace IomAcquisitionEdxRCW {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("A52B2F9C-73BF-4388-A1C8-1BFAFEC605E9")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISuperXTemperatureControlService {

        /// <summary>
        /// The double is produced on the native side; a failing HRESULT from the getter surfaces as
        /// an exception rather than a sentinel value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        double HighestSegmentTemperature {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
