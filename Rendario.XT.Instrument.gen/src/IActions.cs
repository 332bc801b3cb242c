/*
 * Dual dispatch collection of Action objects that supports foreach, lookup by integer position and
 * a count. Each element is returned as a COM interface pointer.
 */
using System.Runtime.InteropServices;
using System.Collections;

namespace Rendario.XT.Instrument.gen
{

    [ComImport]
    [Guid("A34E216F-529F-4737-92CA-650C098C259D")]
    [TypeLibType(4160)]
    public interface IActions : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enum member, and the custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes this the default member, so script clients can index the collection
        /// directly.
        /// </summary>
        [DispId(0)]
        Rendario.XT.Common.gen.Action this[[In] int Item]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1)]
        int Count
        {
            [DispId(1)]
            get;
        }
    }

}
