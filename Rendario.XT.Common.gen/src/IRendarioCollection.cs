/*
 * Dual COM collection keyed by name. Items are added, removed and looked up by string name, held
 * as VARIANTs, and listed with foreach through the DispId -4 enumerator.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("FC7C5998-19E3-412E-A6C1-E7EC680EBD3F"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IRendarioCollection : IEnumerable
    {
        /// <summary>
        /// The custom marshaler wraps the native IEnumVARIANT as a managed IEnumerator, and new
        /// replaces IEnumerable.GetEnumerator so the marshaling attribute applies.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// The item comes back as a VARIANT, so the caller must test or cast it to whatever type
        /// Add stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ItemByName([In, MarshalAs(UnmanagedType.BStr)] string strName);
        /// <summary>
        /// Item is marshaled as a VARIANT, so any COM-compatible value or object can be stored
        /// under strName.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        void Add([In, MarshalAs(UnmanagedType.BStr)] string strName, [In, MarshalAs(UnmanagedType.Struct)] object Item);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void Remove([In, MarshalAs(UnmanagedType.BStr)] string strName);
        /// <summary>
        /// Maps a position to the item's name; pair it with ItemByName to reach an item by index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Name([In] int nIndex);
    }
}
