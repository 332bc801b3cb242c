/*
 * Pairs a tilt value with a rotation offset as a sequential 16-byte record exchanged with COM.
 */
using System;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("7DD3A3A5-1ED2-47FA-A230-6E093D13A78B")]
    public struct TiltAxisRotationOffset
    {
        public Double TiltValue;
        public Double RotationOffset;
    }
}
