/*
 * Holds the estimated byte size of each of the three EDS map kinds and their total.
 * EdsSpaceEstimateProvider sets Quant, Count and Phase through reflection, looking up the property
 * whose name equals the EdsMapType value, so these property names must match that enum.
 */
using Maps.Plugin.ChemiSem.Manager.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Eds_statistics_implementations
{
    public class EdsMapsSizes : IEdsMapsSizes
    {
        public long Quant
        {
            get
            {
                return quantMapSize;
            }

            set
            {
                if (this.quantMapSize != value)
                {
                    this.quantMapSize = value;
                }
            }
        }
       public long Count
        {
            get
            {
                return countMapSize;
            }

            set
            {
                if (this.countMapSize != value)
                {
                    this.countMapSize = value;
                }
            }
        }
        public long Phase
        {
            get
            {
                return phaseMapSize;
            }

            set
            {
                if (this.phaseMapSize != value)
                {
                    this.phaseMapSize = value;
                }
            }
        }

        /// <summary>
        /// The total is recomputed on every read. For example, Count 100, Quant 200 and an
        /// untouched Phase of 0 give 300.
        /// </summary>
        public long SizeOfAllMaps {get => this.Count + this.Quant + this.Phase; }
        private long quantMapSize;
        private long countMapSize;
        private long phaseMapSize;
    }
}
