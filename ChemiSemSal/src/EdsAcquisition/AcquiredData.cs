/*
 * An immutable snapshot of a total count and a count rate, which TileAcquisition copies from the
 * spectrum source.
 */
using ChemiSemSal.EdsAcquisition.Interface;

namespace ChemiSemSal.EdsAcquisition
{
    internal class AcquiredData : IAcquiredData
    {
        public AcquiredData(long totalCounts, uint countRate)
        {
            TotalCounts = totalCounts;
            CountRate = countRate;
        }

        public long TotalCounts { get; }

        public uint CountRate { get; }
    }
}
