/*
 * Describes a COM collection of purge gas type values, reached from .NET through a
 * runtime-callable wrapper. Being dual, it can be called through its vtable, whose slots follow
 * the member order here, or through IDispatch by the DispIds given. Callers can walk it with
 * foreach, index it by position, read its count, and map between names and enum values in both
 * directions.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace Rendario.XT.Instrument.gen
{
    // interface IVacuumPurgeGasTypes
    [ComImport, Guid("6C789241-64DD-494D-934E-A0790774A01D"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IVacuumPurgeGasTypes : IEnumerable
    {

        #region Methods and properties
        /// <summary>
        /// DispId -4 is the standard new-enum ID, and the custom marshaler turns the COM enumerator
        /// into a .NET IEnumerator so foreach works.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes this indexer the default member, so late-bound callers reach it without
        /// naming it.
        /// </summary>
        [DispId(0)]
        enVacuumPurgeGasType this[[In] int Index]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(0)]
            get;
        }

        [DispId(2)]
        int Count
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }

        /// <summary>
        /// These are declared as get_ methods with SpecialName because they are parameterized
        /// property getters, which C# cannot write as properties; Name goes across as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [DispId(3)]
        enVacuumPurgeGasType get_StateByName([MarshalAs(UnmanagedType.BStr), In] string Name);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [DispId(4)]
        bool get_IsStateMember([In] enVacuumPurgeGasType State);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([In] enVacuumPurgeGasType State);


        #endregion
    };
}
