/*
 * Dual COM list that can be walked with foreach and indexed to get back both an interface pointer
 * and that interface's name.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("086F7160-E96A-42D3-B659-8CB51D74739D"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IInterfaceList : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the COM enumerator slot. The custom marshaler wraps the returned
        /// IEnumVARIANT as a managed IEnumerator, and the new keyword lets this attributed version
        /// replace IEnumerable.GetEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// This is a property getter with an extra out parameter. varIndex is a VARIANT, and the
        /// result is a raw IUnknown that callers must cast to the interface they need.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(3)]
        object get_ItemNameWithInterface([In, MarshalAs(UnmanagedType.Struct)] object varIndex, [MarshalAs(UnmanagedType.BStr)] out string Name);
    }
}
