/*
 * Declares the callback interface that a native segment calls with count-rate and temperature
 * updates, for a managed sink to implement.
 */
namespace IomAcquisitionEdxRCW {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("7AC5AAF3-785B-459E-B442-3CA2F10E1FC3")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISuperXSegmentEvents {
        
        /// <summary>
        /// All three values arrive as ints, so the dead-time figure here has no fractional part,
        /// unlike the double DeadTimeFraction on ISuperXSegment.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnUpdateCountRate(
                    int InputCountRate, 
                    int OutputCountRate, 
                    int deadTimePercentage);
        
        /// <summary>
        /// The temperature arrives as a double. Neither callback uses PreserveSig, so an exception
        /// thrown in a managed implementation goes back to the native caller as a failure HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnUpdateTemperature(
                    double temperatureKelvin);
    }
}
