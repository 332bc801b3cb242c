/*
 * Holds a minimum and a maximum Position, in that order, laid out sequentially with 8-byte
 * packing.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=8), Guid("F9E09DDF-E64C-4153-9DF1-6CAEEA536E48")]
    public struct PositionLimits
    {
        public Position minPositionLimit;
        public Position maxPositionLimit;
    }
}
