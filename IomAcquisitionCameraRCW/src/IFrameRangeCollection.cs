/*
 * Gives managed code access to a native collection of integer ranges through its COM vtable, so
 * callers can count, index, enumerate, clear and append RangeInt items. Each call goes to the
 * native object, and a failing HRESULT is raised as an exception.
 */
namespace IomAcquisitionCameraRCW {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("3F2F46AB-FC5A-4DFD-B31C-5FD2B9B7ED60"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IFrameRangeCollection {
        /// <summary>
        /// The custom marshaler wraps the native enumerator as an IEnumerator, which lets a foreach
        /// loop run over the collection from managed code.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes the indexer the default member for late-bound callers. Early-bound
        /// managed calls use its vtable slot instead.
        /// </summary>
        [DispId(0)]
        Rendario.Common.gen.RangeInt this[[In] int index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Clear();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Add([MarshalAs(UnmanagedType.Interface), In] Rendario.Common.gen.RangeInt pItem);
    }
}
