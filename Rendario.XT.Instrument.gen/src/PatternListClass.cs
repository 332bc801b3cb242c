/*
 * Wraps a COM list of pattern shapes that can be enumerated, added to, removed from and persisted
 * as XML. Events from the named source interface surface through the _Event interface. The list is
 * not itself a shape, so it has no Clone.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [Guid("43449378-6DDC-4B59-AD77-50C1D342CABB"), ClassInterface((short) 0), TypeLibType((short) 2), ComImport, ComSourceInterfaces("Rendario.XT.Instrument.gen.IPatternListEvents\0\0")]
    public partial class PatternListClass : IPatternList, PatternList, IPatternListEvents_Event, IXMLPersist, IEnumerable
    {
        /// <summary>
        /// DispId -4 with the enumerator marshaler makes the COM enumerator usable from `foreach`.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Add and Remove use DispIds 2 and 3 here, unlike the group's 0x102 and 0x103, so sharing
        /// a name does not mean sharing a dispatch ID.
        /// </summary>
        [DispId(2)]
        public virtual extern void Add([MarshalAs(UnmanagedType.Interface), In] IPatternShape pShape);
        [DispId(3)]
        public virtual extern void Remove([In] int Item);
        /// <summary>
        /// XML is passed in and out as a BSTR.
        /// </summary>
        public virtual extern void Load([MarshalAs(UnmanagedType.BStr), In] string xmlString);
        public virtual extern void Save([MarshalAs(UnmanagedType.BStr)] out string xmlString);
    }
}
