/*
 * Imports a COM interface for a cassette: its identifier, a writable name, its slot collection and
 * two untyped sub-objects. Every property is a native call, so each read fetches a fresh value.
 */
namespace IomSampleLoaderRCW {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("2F6A4479-CAB2-47C9-B054-919B5C989439")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    public interface ICassette {
    
        // Properties
        [DispId(1610678272)]
        string CassetteID { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1610678273)]
        string Name {
            [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // Name is the only setter here, and the managed string is converted to a BSTR for the
            // call.
            [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Slots comes back typed as ISlotCollection, while Inventory and Docking come back as
        /// IUnknown objects the caller must cast.
        /// </summary>
        [DispId(1610678275)]
        ISlotCollection Slots { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610678276)]
        object Inventory { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
        /// <summary>
        /// Docking is untyped, and casting it to an interface the native object does not support
        /// throws InvalidCastException.
        /// </summary>
        [DispId(1610678277)]
        object Docking { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }
}
