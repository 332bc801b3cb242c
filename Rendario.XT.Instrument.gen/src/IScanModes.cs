/*
 * Declares a COM collection of scan modes whose calls the runtime forwards to a native object.
 * Callers can enumerate it with foreach, read an entry by integer index, read Count, or map
 * between a mode and its name. The name lookups are parameterized property getters, so C# exposes
 * them as get_ methods rather than properties. The interface is dual, so both the declaration
 * order (vtable slots) and the DispIds must stay as they are.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("0d602f90-e221-4fdf-9b13-ede41bf2e2a4"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface IScanModes : IEnumerable
    {
        /// <summary>
        /// DispId -4 marks the standard new-enumerator member. The custom marshaler wraps the
        /// returned IEnumVARIANT as an IEnumerator, and new hides IEnumerable.GetEnumerator so that
        /// foreach reaches this COM call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers can index the collection
        /// without naming a property.
        /// </summary>
        [DispId(0)]
        enScanMode this[[In] int Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        [DispId(2)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] get; }

        /// <summary>
        /// Returns the mode for a BSTR name; the COM object decides what happens with a name it
        /// does not know.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        enScanMode get_StateByName([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        bool get_IsStateMember([In] enScanMode State);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([In] enScanMode State);
    }
}
