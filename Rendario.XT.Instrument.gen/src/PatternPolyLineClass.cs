/*
 * Wraps a COM polyline shape that supports cloning and XML load and save. Its events surface
 * through the _Event interface.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System;
    using System.Runtime.InteropServices;

    [Guid("B0E758F0-F51F-4AA9-9C73-129394455E01"), ClassInterface((short) 0), ComImport, ComSourceInterfaces("Rendario.XT.Instrument.gen.IPatternPolyLineEvents\0\0")]
    public partial class PatternPolyLineClass : IPatternPolyLine, PatternPolyLine, IPatternPolyLineEvents_Event, IPatternShape, IXMLPersist
    {
        [DispId(0x12)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IPatternShape Clone();
        /// <summary>
        /// IPatternShape callers reach the same COM Clone through this explicit implementation.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IPatternShape IPatternShape.Clone();
        /// <summary>
        /// The XML string is marshaled as a BSTR in both directions.
        /// </summary>
        public virtual extern void Load([MarshalAs(UnmanagedType.BStr), In] string xmlString);
        public virtual extern void Save([MarshalAs(UnmanagedType.BStr)] out string xmlString);
    }
}
