/*
 * Vtable-bound object lookup by name that adds a bool-returning lookup, a read-only Name and an
 * enumerator. Vtable slots follow declaration order, so members must not be reordered.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("30F6635A-9240-4EE1-B9A3-9A66B00F9810"), TypeLibType(TypeLibTypeFlags.FDual)]
    public interface IRendarioObjectmodelObject2
    {
        /// <summary>
        /// With no marshaling attribute, the bool return crosses as a 4-byte Win32 BOOL; ppObject
        /// comes back as a raw IUnknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool TryGetObject([In, MarshalAs(UnmanagedType.BStr)] string strObjectName, [MarshalAs(UnmanagedType.IUnknown)] out object ppObject);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetObject([In, MarshalAs(UnmanagedType.BStr)] string strObjectName);
        /// <summary>
        /// Read-only BSTR property whose getter takes the slot after GetObject.
        /// </summary>
        [DispId(0x60010002)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// This type does not implement IEnumerable, but foreach still works on it through this
        /// public GetEnumerator; the custom marshaler wraps the native IEnumVARIANT as a managed
        /// IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
}
