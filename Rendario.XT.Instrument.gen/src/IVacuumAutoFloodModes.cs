/*
 * Declares a COM collection of enVacuumAutoFloodMode values that callers can count, index,
 * enumerate, and map to and from BSTR names. Each call goes to the COM object, and nothing in
 * managed code computes a result.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport, Guid("AFE696A8-672B-4D87-9C2A-1CF4CAB1297A")]
    public interface IVacuumAutoFloodModes : IEnumerable
    {
        /// <summary>
        /// DispId -4 marks the COM enumerator. The custom marshaler turns the returned IEnumVARIANT
        /// into an IEnumerator, and new replaces the inherited IEnumerable method so foreach uses
        /// it.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes the indexer the default member, so late-bound callers can index the
        /// object directly.
        /// </summary>
        [DispId(0)]
        enVacuumAutoFloodMode this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] get; }

        [DispId(2)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }

        /// <summary>
        /// get_StateByName maps a name to a state, get_IsStateMember tests whether a state is in
        /// the collection, and get_NameByState maps back to the name.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        enVacuumAutoFloodMode get_StateByName([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4), SpecialName]
        bool get_IsStateMember([In] enVacuumAutoFloodMode State);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([In] enVacuumAutoFloodMode State);
    }
}
