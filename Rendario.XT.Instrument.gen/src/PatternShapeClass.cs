/*
 * Wraps the general COM pattern shape, whose only method here is Clone. Its events come through
 * the shape events interface.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.InteropServices;

    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IPatternShapeEvents\0\0"), Guid("CCCDE144-4A76-4EFA-8ABE-4B53D13C38F8"), ClassInterface((short) 0), ComImport]
    public partial class PatternShapeClass : IPatternShape, PatternShape, IPatternShapeEvents_Event
    {
        /// <summary>
        /// Returns the copy as IPatternShape.
        /// </summary>
        [DispId(0x12)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IPatternShape Clone();
    }
}
