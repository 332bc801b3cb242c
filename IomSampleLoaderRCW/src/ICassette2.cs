/*
 * Imports a second cassette interface under its own Guid, with the same members in the same order
 * as ICassette. A native object that answers both Guids can be used through either one.
 */
namespace IomSampleLoaderRCW {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("9631BD23-8348-414D-9AFF-7224FA62F6C1")]
    [ComImport]
    public interface ICassette2 {
    
        // Properties
        [DispId(1610678272)]
        string CassetteID { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1610678273)]
        string Name {
            [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1610678275)]
        ISlotCollection Slots { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610678276)]
        object Inventory { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
        [DispId(1610678277)]
        object Docking { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }
}
