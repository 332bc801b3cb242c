/*
 * Mutable holder for a tile set's count sum and average counts per tile. Each setter writes only
 * when the value changes.
 */
using Maps.Plugin.ChemiSem.Manager.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Eds_statistics
{
    public class TileSetCounts : ITileSetCounts
    {
        private long countSum;
        /// <summary>
        /// Set independently of CountSum. This class does no division or rounding to derive it.
        /// </summary>
        private long averageCountsPerTile;

        public long CountSum
        {
            get => countSum;
            set
            {
                if (countSum != value)
                {
                    countSum = value;
                }
            }
        }

        public long AverageCountsPerTile
        {
            get => averageCountsPerTile;
            set
            {
                if (averageCountsPerTile != value)
                {
                    averageCountsPerTile = value;
                }
            }
        }
    }
}
