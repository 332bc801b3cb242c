using Maps.Plugin.ChemiSem.Manager.Eds_statistics_interfaces;
using Maps.Plugins.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    /// <summary>
    /// Tracks the count statistics and the size estimates of tile layers.
    /// </summary>
    public interface IEdsStatisticsService
    {
        IEdsCountStatistics CurrentEdsCountsStatistics { get; }

        /// <summary>
        /// Acquired counts arrive as double and are written as statistics, which store long values.
        /// </summary>
        void WriteAndUpdateStats(ITileLayer tileLayer, ITile tile, double acquiredCounts);

        IEdsCountStatistics GetCountStatisticsForTileLayer(ITileLayer tileLayer);

        /// <summary>
        /// With a null tile only tile set statistics are read.
        /// </summary>
        IEdsCountStatistics GetStatisticsForTile(ITileLayer tileLayer, ITile tile = null);

        IEdsSizeStatistics GetSpaceEstimatesForTileLayer(ITileLayer tileLayer);

        /// <summary>
        /// mapsCount is the number of maps the tile produces, used to scale one map's size to the
        /// tile.
        /// </summary>
        void WriteAndUpdateMapsSizeEstimates(IEdsMap edsMap, ITileLayer tileLayer, ITile tile, string tileFileName, int mapsCount, IEdsParameters edsParameters);

        /// <summary>
        /// The estimation update only triggers an event, to refresh the UI. No estimation data is saved.
        /// </summary>
        void UpdateRawEdsDataEstimate(ITileLayer tileLayer, ITile tile, IEdsParameters edsParameters);

        /// <summary>
        /// EDS estimations are reset. It can be provided EDS maps (possibly allocated in reprocessing phase) to compute their size.
        /// </summary>
        void PrepareForEstimations(ITileLayer tileLayer, IEdsParameters edsParameters, IList<IEdsMap> edsMaps = null);

        /// <summary>
        /// Clears only the acquired part of the estimates.
        /// </summary>
        void ResetAcquiredEstimation(ITileLayer tileLayer, IEdsParameters edsParameters);

        /// <summary>
        /// Recomputes counts after the tile set was resized, as the tile count changes.
        /// </summary>
        Task<IEdsCountStatistics> RecalculateCountsWhenResized(ITileLayer tileLayer);

        /// <summary>
        /// Lists the map types switched on in the analysis parameters.
        /// </summary>
        List<EdsMapType> MapTypesToProcess(IEdsParameters edsParameters);

        /// <summary>
        /// Carries the tile whose counts changed.
        /// </summary>
        event EventHandler<ITile> OnCountsChanged;

        event EventHandler OnCountsReset;

        event EventHandler OnMapsEstimatesChanged;

        event EventHandler OnRawDataEstimateChanged;
    }
}
