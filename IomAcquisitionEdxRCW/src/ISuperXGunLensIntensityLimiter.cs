/*
 * Switches a gun lens intensity limiter on or off and reads whether it is on; the matching events
 * interface declares an IsEnabledChanged callback with the same bool.
 */
namespace IomAcquisitionEdxRCW {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("6061D6BB-6D48-40A1-8DF9-D04F080DA41D")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISuperXGunLensIntensityLimiter {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Enable();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Disable();
    
        /// <summary>
        /// IsEnabled has no MethodImpl attributes, but it still takes the vtable slot after
        /// Disable, because slots follow declaration order.
        /// </summary>
        bool IsEnabled { get; }
    }
}
