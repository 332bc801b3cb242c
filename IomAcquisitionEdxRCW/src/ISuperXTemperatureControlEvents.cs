/*
 * Declares the callback interface that is called with a SuperXTemperatureControlState value, and
 * the delegate type used by managed handlers of that callback.
 */
namespace IomAcquisitionEdxRCW {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("9166E3D9-1F7C-400D-A952-FFEF2DF8EEA7")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISuperXTemperatureControlEvents {
        
        /// <summary>
        /// The enum arrives as its underlying integer, and ComAliasName only records the
        /// type-library alias. An exception from a managed handler returns to the caller as a
        /// failure HRESULT because PreserveSig is not set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StateChanged(
                    [System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionEdxRCW.SuperXTemperatureControlState")]
                    SuperXTemperatureControlState pValue);
    }
    
    /// <summary>
    /// ComVisible(false) keeps the delegate from being exposed to COM; its parameter and alias
    /// match StateChanged, so the same handler signature fits both.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ISuperXTemperatureControlEvents_StateChangedEventHandler(
                [System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionEdxRCW.SuperXTemperatureControlState")]
                SuperXTemperatureControlState pValue);
}
