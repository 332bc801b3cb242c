/*
 * Exposes beam currents only as a COM enumerable. With no Count or indexer, callers read the items
 * with foreach, and the custom marshaler adapts the native IEnumVARIANT to IEnumerator.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("24B53B60-0855-4D56-BE86-246D8BD4E995")]
    [TypeLibType(4352)]
    public interface IBeamCurrents : System.Collections.IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
}
