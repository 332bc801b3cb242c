/*
 * Wraps a COM rectangle-base object whose only method here is Clone. It raises the generic shape
 * events instead of shape-specific ones.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("C6DA6174-98BA-4B8F-A241-8045B89DF268"), ComSourceInterfaces("Rendario.XT.Instrument.gen.IPatternShapeEvents\0\0"), ClassInterface((short) 0), ComImport]
    public partial class PatternRectangleBaseClass : IPatternRectangleBase, PatternRectangleBase, IPatternShapeEvents_Event
    {
        /// <summary>
        /// Clone returns the copy as the general IPatternShape.
        /// </summary>
        [DispId(0x12)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IPatternShape Clone();
    }
}
