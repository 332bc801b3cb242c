/*
 * Five doubles in declared order, laid out sequentially with 8-byte packing to match a native
 * structure.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    /// <summary>
    /// Reordering or adding fields shifts the native offsets.
    /// </summary>
    [StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
    public struct CompustageRodParameters
    {

        public double RYHomeOffset;
        public double RYScaleFactor;
        public double RYMappedXOffset;
        public double RYMappedZOffset;
        public double RYLoadbaseOffset;
    }
}
