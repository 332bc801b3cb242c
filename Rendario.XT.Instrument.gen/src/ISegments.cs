/*
 * Declares a dual COM collection of segments that offers only enumeration. Callers can foreach
 * over it, and the items arrive typed as object.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("7949c422-734c-4d4f-91f3-6d0e0e9bd5dd"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface ISegments : IEnumerable
    {
        /// <summary>
        /// new hides IEnumerable.GetEnumerator so that foreach calls this DispId -4 member. The
        /// custom marshaler turns the native IEnumVARIANT into an IEnumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        new IEnumerator GetEnumerator();
    }
}
