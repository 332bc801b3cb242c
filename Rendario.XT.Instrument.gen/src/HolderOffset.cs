/*
 * Offset record laid out sequentially with 8-byte packing for COM marshalling, so its field order
 * and types must not change.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct HolderOffset
    {
        public double x;
        public double y;
        public double z;
        public double t;
        public double r;
        public double b;
        public int AxesMask;
    }

}
