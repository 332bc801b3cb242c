/*
 * Declares a COM interface that turns licensed features on or off and reports whether a feature is
 * enabled.
 */
namespace BraroTec.Microanalysis.gen {
    using System;
    
    
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("7D8DD0C2-4473-4B83-9279-B3F71843585B")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface ILicensingService {
        
        /// <summary>
        /// Enabling takes a feature code string, marshalled as a BSTR. Disabling and querying take
        /// a LicensedFeature enum value, so a caller needs both forms of a feature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EnableFeature(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string feature_code);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DisableFeature([System.Runtime.InteropServices.In()] BraroTec.Microanalysis.gen.LicensedFeature feature);
        
        /// <summary>
        /// No MarshalAs overrides the bool result, so it is marshalled with the COM interop
        /// default, VARIANT_BOOL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsFeatureEnabled([System.Runtime.InteropServices.In()] BraroTec.Microanalysis.gen.LicensedFeature feature);
    }
}
