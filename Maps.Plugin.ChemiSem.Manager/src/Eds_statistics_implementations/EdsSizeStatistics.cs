/*
 * Collects size estimates for one tile layer: one for raw EDS data, one per map type, and a
 * pyramid estimate. The constructor adds Count, Quant and Phase entries to the dictionary, so the
 * provider's direct indexing by these three map types finds an entry.
 */
using System.Collections.Generic;
using Maps.Plugin.ChemiSem.Manager.Eds_statistics;
using Maps.Plugin.ChemiSem.Manager.Eds_statistics_interfaces;
using Maps.Plugin.ChemiSem.Manager.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Eds_statistics_implementations
{
    public class EdsSizeStatistics : IEdsSizeStatistics
    {
        public EdsSizeStatistics()
        {
            this.RawDataEstimate = new DataEstimate();
            this.MapsEstimates = new Dictionary<EdsMapType, IDataSizeEstimate>();
            this.MapsEstimates[EdsMapType.Count] = new DataEstimate();
            this.MapsEstimates[EdsMapType.Quant] = new DataEstimate();
            this.MapsEstimates[EdsMapType.Phase] = new DataEstimate();
            this.ProcessedMapIndex = 0;
        }

        public IDataSizeEstimate RawDataEstimate { get; }

        public Dictionary<EdsMapType, IDataSizeEstimate> MapsEstimates { get; }

        public long PyramidEstimate
        {
            get
            {
                return pyramidEstimate;
            }
            set
            {
                if (this.pyramidEstimate != value)
                {
                    this.pyramidEstimate = value;
                }
            }
        }

        /// <summary>
        /// Starts at 0 in the constructor, and nothing in this class changes it.
        /// </summary>
        public int ProcessedMapIndex { get; set; }
        private long pyramidEstimate;
    }
}
