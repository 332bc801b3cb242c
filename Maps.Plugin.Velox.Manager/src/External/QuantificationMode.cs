/*
 * Each mode occupies its own bit, so any combination fits in one value.
 */
using System;

namespace Maps.Plugin.Velox.Manager.External
{
    [Flags]
    public enum QuantificationMode
    {
        None = 0,
        Integrated = 1 << 0,
        Deconvoluted = 1 << 1,
        WeightPercent = 1 << 2,
        AtomicPercent = 1 << 3
    }
}
