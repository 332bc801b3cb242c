/*
 * Declares the callback interface that is called with a SuperXShutterState value, and the delegate
 * type used by managed handlers of that callback.
 */
namespace IomAcquisitionEdxRCW {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("FACD2A76-64FC-4DA6-9176-25BC2D382648")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISuperXShutterEvents {
        
        /// <summary>
        /// The state enum crosses as its underlying integer, and ComAliasName only records the
        /// alias. Without PreserveSig, an exception from a managed handler goes back to the caller
        /// as a failure HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StateChanged(
                    [System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionEdxRCW.SuperXShutterState")]
                    SuperXShutterState pValue);
    }
    
    /// <summary>
    /// ComVisible(false) keeps the delegate from being exposed to COM; its parameter and alias
    /// match StateChanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ISuperXShutterEvents_StateChangedEventHandler(
                [System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionEdxRCW.SuperXShutterState")]
                SuperXShutterState pValue);
}
