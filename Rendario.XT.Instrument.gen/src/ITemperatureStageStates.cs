/*
 * Declares a COM collection of enTemperatureStageState values that callers can count, index,
 * enumerate with foreach, and map to and from names. Every member is marked InternalCall, so the
 * runtime forwards each call to the underlying COM object and no managed code implements it.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("5E3FB374-EA94-486E-BDED-64B3001F6F0F")]
    public interface ITemperatureStageStates : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the COM new-enum slot. The marshaler wraps the returned IEnumVARIANT as an
        /// IEnumerator, and new hides IEnumerable.GetEnumerator, so foreach goes through this
        /// member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        [DispId(0)]
        enTemperatureStageState this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] get; }

        [DispId(2)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }

        /// <summary>
        /// Maps a BSTR name to its state; get_NameByState below does the reverse.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(3)]
        enTemperatureStageState get_StateByName([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        bool get_IsStateMember([In] enTemperatureStageState State);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([In] enTemperatureStageState State);
    }
}
