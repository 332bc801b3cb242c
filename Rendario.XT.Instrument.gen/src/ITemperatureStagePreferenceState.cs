/*
 * Declares a COM dual interface for reading a collection of enTemperatureStagePreferencesState
 * values. Callers can read a value by index, enumerate, get the count, and map between states and
 * names. Each member is forwarded to the COM object through interop.
 */
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// Calls go through the vtable, so the member order must match the COM interface, and the Guid
    /// must match the server's interface for the cast to succeed.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("E5332331-FA19-4479-A7AB-77EAD17161DD")]
    [ComImport]
    public interface ITemperatureStagePreferenceState : IEnumerable
    {
        /// <summary>
        /// DispId 0 is the default member for late-bound callers, so an indexed access resolves to
        /// this getter.
        /// </summary>
        [DispId(0)]
        enTemperatureStagePreferencesState this[[In][MarshalAs(UnmanagedType.I4)] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            get;
        }
        /// <summary>
        /// DispId -4 marks the enumerator, and the custom marshaler turns the COM IEnumVARIANT into
        /// an IEnumerator for foreach.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(2)]
        int Count
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Converts a BSTR name into its state; the reverse conversion is get_NameByState.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        enTemperatureStagePreferencesState get_StateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Reports whether the given state, passed as a 32-bit integer, belongs to this collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        bool get_IsStateMember([In][MarshalAs(UnmanagedType.I4)] enTemperatureStagePreferencesState State);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([In][MarshalAs(UnmanagedType.I4)] enTemperatureStagePreferencesState State);
    }
}
