/*
 * Declares a COM dual interface for reading a collection of enHumidityPreferenceState values held
 * by a COM object. Callers can read a value by index, enumerate the values, get the count, and
 * convert between a state and its name in either direction. Every member is forwarded to the COM
 * object through runtime interop, and no managed body runs.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System;
using System.Collections;
namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// Without an InterfaceType attribute, a ComImport interface is called through its vtable, so
    /// the member order here must match the COM interface's slot order. The Guid must match the
    /// server's interface, or the cast from the COM object fails.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("CF5E40FA-B444-4F33-A0B9-7A729C86992C")]
    [ComImport]
    public interface ITemperatureStageHumidityControlState : IEnumerable
    {
        /// <summary>
        /// DispId 0 makes the indexer the default member for late-bound callers; the index is
        /// passed as a 32-bit integer.
        /// </summary>
        [DispId(0)]
        enHumidityPreferenceState this[[In][MarshalAs(UnmanagedType.I4)] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            get;
        }
        /// <summary>
        /// DispId -4 is the standard new-enumerator id, and the custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, which is what lets foreach run over this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(2)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }
        /// <summary>
        /// The name travels as a BSTR, and the matching state is returned as its 32-bit integer
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        enHumidityPreferenceState get_StateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        bool get_IsStateMember([In][MarshalAs(UnmanagedType.I4)] enHumidityPreferenceState State);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([In][MarshalAs(UnmanagedType.I4)] enHumidityPreferenceState State);
    }
}
