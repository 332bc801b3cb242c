/*
 * Bit-flag EDS map kinds, so Quant | Phase combines to 5.
 */
using System;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    [Flags]
    public enum EdsMapType
    {
        Quant = 0x1,
        Count = 0x2,
        Phase = 0x4
    }
}
