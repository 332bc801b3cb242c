/*
 * Wraps a COM pattern group that holds other shapes, can be enumerated, cloned, split up again and
 * persisted as XML. Each call goes to the COM object created from the Guid. Events from the named
 * source interface reach .NET handlers through the _Event interface. Adding and removing change
 * the group's own contents.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [Guid("D7B4E129-600E-436B-AEC8-797B00087683"), ClassInterface((short) 0), ComImport, ComSourceInterfaces("Rendario.XT.Instrument.gen.IPatternGroupEvents\0\0")]
    public partial class PatternGroupClass : IPatternGroup, PatternGroup, IPatternGroupEvents_Event, IPatternShape, IXMLPersist, IEnumerable
    {
        /// <summary>
        /// DispId 0x12 is the same Clone ID used by every shape class in these files.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x12)] public virtual extern IPatternShape Clone();
        /// <summary>
        /// DispId -4 is the standard new-enum ID; the custom marshaler turns the COM variant
        /// enumerator into an IEnumerator, so `foreach` works.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(0x102)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] IPatternShape pShape);
        /// <summary>
        /// Removal is by integer item index, not by passing the shape.
        /// </summary>
        [DispId(0x103)]
        public virtual extern void Remove([In] int Item);
        [DispId(260)]
        public virtual extern void Ungroup();
        /// <summary>
        /// Explicit implementation, so a call made through IPatternShape reaches the same COM
        /// method.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IPatternShape IPatternShape.Clone();
        /// <summary>
        /// XML crosses as a BSTR; Save returns its text through the out parameter.
        /// </summary>
        public virtual extern void Load([MarshalAs(UnmanagedType.BStr), In] string xmlString);
        public virtual extern void Save([MarshalAs(UnmanagedType.BStr)] out string xmlString);
    }
}
