/*
 * Wraps a COM collection of pattern lists that callers can only enumerate; it defines no events,
 * adding or removing.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [Guid("A2BC598F-71DD-4EDD-AE34-CDA7852A5A54"), ClassInterface((short) 0), ComImport]
    public class PatternListsClass : IPatternLists, PatternLists, IEnumerable
    {
        /// <summary>
        /// The marshaler turns the COM variant enumerator into an IEnumerator.
        /// </summary>
        [DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
