/*
 * A six-byte point: two signed-byte flags, then 16-bit X and Y, in declared order with 2-byte
 * packing.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=2)]
    public struct Pattern_Image_PointEx
    {
        public sbyte bIsBeamBlank;
        public sbyte bIsRasterGate;
        public short nX;
        public short nY;
    }
}
