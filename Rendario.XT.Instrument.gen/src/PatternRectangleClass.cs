/*
 * Wraps a COM rectangle shape that supports cloning and XML load and save. It implements
 * IPatternShape and IPatternRectangleBase, so it can be used wherever either is expected. Events
 * arrive through the rectangle events interface.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System;
    using System.Runtime.InteropServices;

    [Guid("0567B1F7-2F20-437A-9A70-DBF98C4CE2EE"), ClassInterface((short) 0), ComImport, ComSourceInterfaces("Rendario.XT.Instrument.gen.IPatternRectangleEvents\0\0")]
    public partial class PatternRectangleClass : IPatternRectangle, PatternRectangle, IPatternRectangleEvents_Event, IPatternShape, IPatternRectangleBase, IXMLPersist
    {
        /// <summary>
        /// All three Clone entries share this dispatch ID 0x12.
        /// </summary>
        [DispId(0x12)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IPatternShape Clone();
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IPatternShape IPatternShape.Clone();
        /// <summary>
        /// A second explicit Clone is needed because IPatternRectangleBase declares its own.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IPatternShape IPatternRectangleBase.Clone();
        /// <summary>
        /// XML is passed as a BSTR.
        /// </summary>
        public virtual extern void Load([In, MarshalAs(UnmanagedType.BStr)] string xmlString);
        public virtual extern void Save([MarshalAs(UnmanagedType.BStr)] out string xmlString);
    }
}
