/*
 * A stage position with six double axes, a coordinate system and an integer axes mask, laid out
 * sequentially with 8-byte packing.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("2BAA6037-5445-4419-A459-F1E8DBDC2A12"), StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct Position
    {
        public double x;
        public double y;
        public double z;
        public double t;
        public double r;
        public double b;
        public enCoordinateSystemType enSystem;
        public int AxesMask;
    }
}
