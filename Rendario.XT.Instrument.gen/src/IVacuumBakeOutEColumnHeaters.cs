/*
 * Declares a COM collection of enVacuumBakeOut_EColumnHeaterBehavior values with a count, an
 * indexer, foreach support, and name lookups in both directions. All members are InternalCall and
 * run in the COM object.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport, Guid("79D72218-EDCB-4895-BB5C-CB814833DEBF")]
    public interface IVacuumBakeOutEColumnHeaters : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the COM new-enum slot; the marshaler adapts IEnumVARIANT to IEnumerator,
        /// and new hides the inherited GetEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes this indexer the default member for late-bound callers.
        /// </summary>
        [DispId(0)]
        enVacuumBakeOut_EColumnHeaterBehavior this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] get; }

        [DispId(2)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }

        /// <summary>
        /// The name lookups convert between behavior values and BSTR strings, and get_IsStateMember
        /// tests whether a value belongs to the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(3)]
        enVacuumBakeOut_EColumnHeaterBehavior get_StateByName([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        bool get_IsStateMember([In] enVacuumBakeOut_EColumnHeaterBehavior State);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([In] enVacuumBakeOut_EColumnHeaterBehavior State);
    }
}
