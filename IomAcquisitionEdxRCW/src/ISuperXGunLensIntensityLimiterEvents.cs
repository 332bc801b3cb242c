/*
 * Declares the callback interface that is called with a bool when the limiter's enabled state
 * changes, plus the delegate type that managed code uses to handle that callback.
 */
namespace IomAcquisitionEdxRCW {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("622C09E0-BF13-492A-A3AB-5CA0D5D625B3")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISuperXGunLensIntensityLimiterEvents {
        
        /// <summary>
        /// PreserveSig maps the managed signature straight onto the native method, so no HRESULT is
        /// checked or turned into an exception for this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void IsEnabledChanged(
                    [System.Runtime.InteropServices.In()]
                    bool IsEnabled);
    }
    
    /// <summary>
    /// ComVisible(false) keeps the delegate from being exposed to COM; its parameter matches
    /// IsEnabledChanged, so a handler receives the same bool.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ISuperXGunLensIntensityLimiterEvents_IsEnabledChangedEventHandler(
                [System.Runtime.InteropServices.In()]
                bool IsEnabled);
}
