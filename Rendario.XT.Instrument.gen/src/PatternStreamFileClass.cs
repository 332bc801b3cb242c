/*
 * Wraps a COM stream-file shape that supports cloning and XML load and save. Its events surface
 * through the _Event interface.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System;
    using System.Runtime.InteropServices;

    [Guid("8BC04DD0-0C23-43FE-A8F0-3D1CE5634B2B"), ComImport, ClassInterface((short) 0), ComSourceInterfaces("Rendario.XT.Instrument.gen.IPatternStreamFileEvents\0\0")]
    public partial class PatternStreamFileClass : IPatternStreamFile, PatternStreamFile, IPatternStreamFileEvents_Event, IPatternShape, IXMLPersist
    {
        [DispId(0x12)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IPatternShape Clone();
        /// <summary>
        /// IPatternShape callers reach the same COM Clone through this explicit implementation.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IPatternShape IPatternShape.Clone();
        /// <summary>
        /// The XML string is marshaled as a BSTR.
        /// </summary>
        public virtual extern void Load([MarshalAs(UnmanagedType.BStr), In] string xmlString);
        public virtual extern void Save([MarshalAs(UnmanagedType.BStr)] out string xmlString);
    }
}
