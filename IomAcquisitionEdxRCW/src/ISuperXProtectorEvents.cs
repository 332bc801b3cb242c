/*
 * Declares the callback interface through which a native protector reports an intervention,
 * carrying a SuperXProtectorAction value, and the delegate type used by managed handlers of that
 * callback.
 */
namespace IomAcquisitionEdxRCW {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("B9A6E987-3E30-4E7D-AAA1-2380AB920B26")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISuperXProtectorEvents {
        
        /// <summary>
        /// ComAliasName only records the type-library alias; the enum crosses as its underlying
        /// integer. This method has no PreserveSig, unlike IsEnabledChanged, so it follows the
        /// HRESULT convention.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Intervened(
                    [System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionEdxRCW.SuperXProtectorAction")]
                    SuperXProtectorAction pValue);
    }
    
    /// <summary>
    /// The delegate's parameter and alias match Intervened, so a handler can be attached with the
    /// same signature.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ISuperXProtectorEvents_IntervenedEventHandler(
                [System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionEdxRCW.SuperXProtectorAction")]
                SuperXProtectorAction pValue);
}
