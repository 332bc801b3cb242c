/*
 * Pairs a tilt value with an X offset as a sequential 16-byte record exchanged with COM.
 */
using System;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("48522D8C-4951-45CE-9C37-732DF9E6213D")]
    public struct TiltXCorrectionOffset
    {
        public Double TiltValue;
        public Double XOffset;
    }
}
