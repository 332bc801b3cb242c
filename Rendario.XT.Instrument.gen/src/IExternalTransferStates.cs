/*
 * Declares a dual COM collection of enLoadlockExternalExchange states that can be enumerated,
 * indexed and counted, and that maps between state names and values in both directions.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    [TypeLibType(4160)]
    [Guid("7A22114B-B69F-4154-ABC4-99D2B4DDFB99")]
    [ComImport()]
    public interface IExternalTransferStates : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 marks the new-enum member, and the custom marshaler turns its IEnumVARIANT
        /// into an IEnumerator; new hides the inherited IEnumerable method.
        /// </summary>
        [DispId(-4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes the indexer the default member, so late-bound callers can index the
        /// object directly.
        /// </summary>
        [DispId(0)]
        enLoadlockExternalExchange this[[In] int Index] {
            [DispId(0)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Count pairs with the indexer for index-based loops.
        /// </summary>
        [DispId(2)]
        int Count { [MethodImplAttribute(MethodImplOptions.InternalCall)][DispId(2)] get; }
        /// <summary>
        /// Name and state conversions go through BSTR strings; get_IsStateMember checks whether a
        /// state belongs to this collection before any lookup.
        /// </summary>
        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        enLoadlockExternalExchange get_StateByName([In] [MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool get_IsStateMember([In] enLoadlockExternalExchange State);
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([In] enLoadlockExternalExchange State);
    }
}
