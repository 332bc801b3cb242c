/*
 * Declares a COM collection of enSemOpticalMode values whose calls the runtime forwards to a
 * native object. Callers can enumerate it with foreach, index it, read Count, and look modes up by
 * name or names up by mode. The name lookups are parameterized property getters, so C# sees them
 * as get_ methods. The interface is dual, so both member order and DispIds must stay as declared.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("9ae92e17-335c-4f78-8a4e-73d46b28c2eb"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface ISemOpticalModes : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard enumerator member. The custom marshaler adapts the native
        /// IEnumVARIANT to IEnumerator, and new routes foreach here instead of to
        /// IEnumerable.GetEnumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes the indexer the default member for late-bound callers.
        /// </summary>
        [DispId(0)]
        enSemOpticalMode this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] get; }

        [DispId(2)]
        int Count { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Maps a BSTR name to a mode; get_NameByState below maps in the other direction.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        enSemOpticalMode get_StateByName([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Reports whether the given mode belongs to this collection.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        bool get_IsStateMember([In] enSemOpticalMode State);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([In] enSemOpticalMode State);
    }
}
