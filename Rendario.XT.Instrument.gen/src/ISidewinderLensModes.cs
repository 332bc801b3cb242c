/*
 * Wraps a COM collection of lens modes that can be enumerated with foreach, read by position,
 * counted, and queried by name. Enumeration uses the standard new-enum dispatch id -4, and the
 * custom marshaler turns the returned IEnumVARIANT into a .NET IEnumerator. A dual interface binds
 * by vtable, so member order must stay as declared.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("8FC6A35F-77E4-4B94-9CBA-4F0671730C66"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISidewinderLensModes : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes the indexer the default value member, so dispatch clients can index the
        /// collection directly.
        /// </summary>
        [DispId(0)]
        enSidewinderLensMode this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] get; }

        [DispId(2)]
        int Count { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// SpecialName and the get_ prefix mark these as parameterized property getters, which C#
        /// cannot declare as properties, so they are called as methods with the key as the
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(3)]
        enSidewinderLensMode get_StateByName([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(4)]
        bool get_IsStateMember([In] enSidewinderLensMode State);
        /// <summary>
        /// Returns the mode's name as a BSTR.
        /// </summary>
        [SpecialName, DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([In] enSidewinderLensMode State);
    }
}
