/*
 * Opens and closes a shutter and reads its state as a SuperXShutterState value;
 * ISuperXShutterEvents declares a StateChanged callback carrying the same enum.
 */
namespace IomAcquisitionEdxRCW {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("1240AE61-94B6-4D01-B08C-468408BA56D5")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISuperXShutter {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Open();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Close();
    
        /// <summary>
        /// State has no attributes, but it sits in the vtable slot after Close, because slots
        /// follow declaration order.
        /// </summary>
        SuperXShutterState State { get; }
    }
}
