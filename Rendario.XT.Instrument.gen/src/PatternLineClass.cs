/*
 * Wraps a COM line shape that can clone itself and load or save its state as XML text. The Guid
 * selects the COM class, and its events surface through the _Event interface.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System;
    using System.Runtime.InteropServices;

    [Guid("A1578412-96A7-496B-9D2C-C42D6E5D816C"), ClassInterface((short) 0), ComImport, ComSourceInterfaces("Rendario.XT.Instrument.gen.IPatternLineEvents\0\0")]
    public partial class PatternLineClass : IPatternLine, PatternLine, IPatternLineEvents_Event, IPatternShape, IXMLPersist
    {
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x12)]
        public virtual extern IPatternShape Clone();
        /// <summary>
        /// Lets IPatternShape callers reach the same Clone as the public method.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IPatternShape IPatternShape.Clone();
        public virtual extern void Load([MarshalAs(UnmanagedType.BStr), In] string xmlString);
        public virtual extern void Save([MarshalAs(UnmanagedType.BStr)] out string xmlString);
    }
}
