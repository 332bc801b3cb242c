/*
 * An alignment record holding a point count, two fixed arrays of positions, six doubles and a
 * stage Position, laid out sequentially with 8-byte packing.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct PosUserAlignment
    {
        public int nPoints;
        /// <summary>
        /// SizeConst 3 means each array must marshal as exactly three elements.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType=(UnmanagedType) 80, SizeConst=3)]
        public ImagePos[] aSpecimen;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType=(UnmanagedType) 80, SizeConst=3)]
        public ImagePos[] aUserUnit;
        public double dX0;
        public double dXX;
        public double dXY;
        public double dY0;
        public double dYX;
        public double dYY;
        public Position sStage;
    }
}
