/*
 * Size estimates for EDS storage: one IDataSizeEstimate per map type, one for raw data, a pyramid
 * size, and a processed map index.
 */
using System.Collections.Generic;
using Maps.Plugin.ChemiSem.Manager.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Eds_statistics_interfaces
{
    public interface IEdsSizeStatistics
    {
        Dictionary<EdsMapType, IDataSizeEstimate> MapsEstimates { get; }

        IDataSizeEstimate RawDataEstimate { get; }

        long PyramidEstimate { get; set; }

        int ProcessedMapIndex { get; set; }
    }
}
