/*
 * Stores three byte sizes for one kind of EDS output: an average per tile, the amount already
 * acquired, and a complete estimate. EdsSpaceEstimateProvider reads the acquired and complete
 * values and treats a complete estimate of zero as "no statistics yet".
 */
using Maps.Plugin.ChemiSem.Manager.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Eds_statistics
{
    public class DataEstimate : IDataSizeEstimate
    {
        public long AverageDataSizeForTile
        {
            get
            {
                return averageTileDataSize;
            }
            set
            {
                if (this.averageTileDataSize != value)
                {
                    this.averageTileDataSize = value;
                }
            }
        }

        public long AcquiredDataSize
        {
            get
            {
                return acquiredTilesDataSizeSum;
            }

            set
            {
                if(this.acquiredTilesDataSizeSum != value)
                {
                    this.acquiredTilesDataSizeSum = value;
                }
            }
        }

        /// <summary>
        /// Zero is the default value, and the provider then computes its own figure instead of
        /// using this one, so a stored estimate is only used when it is nonzero.
        /// </summary>
        public long CompleteSizeEstimate
        {
            get
            {
                return completeSizeEstimate;
            }

            set
            {
                if (this.completeSizeEstimate != value)
                {
                    this.completeSizeEstimate = value;
                }
            }
        }

        private long averageTileDataSize;
        private long acquiredTilesDataSizeSum;
        private long completeSizeEstimate;
    }
}
