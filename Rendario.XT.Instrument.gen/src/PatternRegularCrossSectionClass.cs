/*
 * Wraps a COM regular cross-section shape. It implements the rectangle-base interface, so
 * rectangle-base code can handle it, and it supports cloning and XML load and save. Events come
 * from its own events interface.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System;
    using System.Runtime.InteropServices;

    [Guid("B4732ED1-0A91-462E-9832-579F9F728186"), ClassInterface((short) 0), ComImport, ComSourceInterfaces("Rendario.XT.Instrument.gen.IPatternRegularCrossSectionEvents\0\0")]
    public partial class PatternRegularCrossSectionClass : IPatternRegularCrossSection, PatternRegularCrossSection, IPatternRegularCrossSectionEvents_Event, IPatternShape, IPatternRectangleBase, IXMLPersist
    {
        /// <summary>
        /// DispId 0x12 matches the Clone ID on the other shape classes.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x12)]
        public virtual extern IPatternShape Clone();
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IPatternShape IPatternShape.Clone();
        /// <summary>
        /// IPatternRectangleBase declares Clone separately, so it needs its own explicit
        /// implementation.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IPatternShape IPatternRectangleBase.Clone();
        /// <summary>
        /// XML text crosses as a BSTR.
        /// </summary>
        public virtual extern void Load([MarshalAs(UnmanagedType.BStr), In] string xmlString);
        public virtual extern void Save([MarshalAs(UnmanagedType.BStr)] out string xmlString);
    }
}
