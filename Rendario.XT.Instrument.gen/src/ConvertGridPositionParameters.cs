/*
 * Fixed-layout argument record: a 48-byte Coordinates, a 4-byte enum padded to 8, then two
 * doubles, 72 bytes in declared order.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;

    [Guid("86DF3CB4-A13B-4DD3-82EB-F7CC494B79F9")]
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct ConvertGridPositionParameters {
        public Coordinates gridPosition;
        public CoordinateSystemType gridPositionCoordinateSystem;
        public double finalRotation;
        public double finalTilt;
    }
}
