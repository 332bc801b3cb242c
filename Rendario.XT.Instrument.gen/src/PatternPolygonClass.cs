/*
 * Wraps a COM polygon shape that supports cloning and XML load and save. Its events surface
 * through the _Event interface.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System;
    using System.Runtime.InteropServices;

    [Guid("8D409946-E2BB-44E9-BA41-BB0EFCB9CA64"), ComImport, ComSourceInterfaces("Rendario.XT.Instrument.gen.IPatternPolygonEvents\0\0"), ClassInterface((short) 0)]
    public partial class PatternPolygonClass : IPatternPolygon, PatternPolygon, IPatternPolygonEvents_Event, IPatternShape, IXMLPersist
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
