/*
 * Keeps EDS count statistics and disk-space estimates for tile layers, stores them through the
 * storage service and raises events when they change. Count statistics are held for one tile layer
 * at a time in CurrentEdsCountsStatistics, which is swapped when a tile from another layer is
 * written. Size estimates sit in a per-layer dictionary that PrepareForEstimations fills from
 * storage. Several estimate methods index that dictionary directly, so PrepareForEstimations must
 * run first for a layer. Pyramid estimates are computed in the background and written into the
 * layer's entry when ready. A completed tile-layer job drops the layer's entry, and a layer reset
 * clears its counts.
 */
using Rendario.Applications.Perseus.Project;
using Rendario.Types;
using Maps.Common.PerseusBase;
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager.Eds_statistics;
using Maps.Plugin.ChemiSem.Manager.Eds_statistics_implementations;
using Maps.Plugin.ChemiSem.Manager.Eds_statistics_interfaces;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Data;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Services.Layers.DataCache;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Maps.Plugin.ChemiSem.Manager
{
    public class EdsStatisticsService : IEdsStatisticsService
    {
        private readonly IEdsPyramidEstimator pyramidEstimator;
        private readonly ITileLayerDataCache<EdsParameters> tileLayerDataCache;
        private readonly IEdsDataStorageService edsDataStorageService;
        private readonly IJobDirector jobDirector;
        private readonly IMixedLoggingService loggingService;
        private readonly ILayersManagerService layersManagerService;
        /// <summary>
        /// Guards replacing and updating CurrentEdsCountsStatistics while counts are written or
        /// recalculated.
        /// </summary>
        private readonly object updateCountsLock = new();
        /// <summary>
        /// Serializes map size updates together with their save check, so ProcessedMapIndex
        /// increments and its comparison with mapsCount see one ordered sequence.
        /// </summary>
        private readonly object updateEstimationsLock = new();

        public EdsStatisticsService(ITileLayerDataCache<EdsParameters> tileLayerDataCache, 
                                    IEdsDataStorageService edsDataStorageService, 
                                    IEdsPyramidEstimator pyramidEstimator, 
                                    IJobDirector jobDirector,
                                    IMixedLoggingService loggingService,
                                    ILayersManagerService layersManagerService)
        {
            this.jobDirector = jobDirector;
            this.pyramidEstimator = pyramidEstimator;
            this.edsDataStorageService = edsDataStorageService;
            this.tileLayerDataCache = tileLayerDataCache;
            this.loggingService = loggingService;
            this.layersManagerService = layersManagerService;
            CurrentEdsCountsStatistics = new EdsCountStatistics();
            SpaceEstimateStatistics = new Dictionary<Guid, IEdsSizeStatistics>();

            // A finished job drops the cached size estimates for its layer, and a layer reset
            // clears that layer's count statistics.
            jobDirector.JobCompleted += JobDirector_JobCompleted;
            layersManagerService.TileLayerReset += LayersManagerService_TileLayerReset;
        }

        public IEdsCountStatistics CurrentEdsCountsStatistics { get; set; }

        /// <summary>
        /// Keyed by tile layer Guid. Entries are added by PrepareForEstimations and removed when a
        /// job on that layer completes.
        /// </summary>
        private Dictionary<Guid, IEdsSizeStatistics> SpaceEstimateStatistics { get; }

        public event EventHandler<ITile> OnCountsChanged;
        public event EventHandler OnCountsReset;
        public event EventHandler OnMapsEstimatesChanged;
        public event EventHandler OnRawDataEstimateChanged;

        /// <summary>
        /// Adds one tile's acquired counts to the current statistics, then saves both the tile and
        /// the tile-set statistics while still holding the lock.
        /// </summary>
        public void WriteAndUpdateStats(ITileLayer tileLayer, ITile tile, double acquiredCounts)
        {
            lock (updateCountsLock)
            {
                // A tile from another layer first loads that layer's statistics from memory or
                // storage, so counts never add onto another layer's totals.
                if (tileLayer.Guid != CurrentEdsCountsStatistics.TileLayerGuid)
                {
                    CurrentEdsCountsStatistics = GetCountStatisticsForTileLayer(tileLayer);
                }
                UpdateCounts(tileLayer, acquiredCounts, tile);
                loggingService.LogInfo(typeof(EdsStatisticsService), "Updated statistics for tile layer:" + tileLayer.DisplayName + "," + acquiredCounts.ToString());
                edsDataStorageService.SaveAllStatistics(tile, tileLayer, CurrentEdsCountsStatistics);
            }
        }

        /// <summary>
        /// The layer entry must already exist or the indexer throws KeyNotFoundException. Each call
        /// counts one processed map, and the estimates are saved only once mapsCount calls have
        /// built up.
        /// </summary>
        public void WriteAndUpdateMapsSizeEstimates(IEdsMap edsMap, ITileLayer tileLayer, ITile tile, string tileFileName, int mapsCount, IEdsParameters edsParameters)
        {
            lock (updateEstimationsLock)
            {
                UpdateMapsEstimates(SpaceEstimateStatistics[tileLayer.Guid], tileLayer, tileFileName, edsMap, edsParameters);
                SaveMapsEstimates(SpaceEstimateStatistics[tileLayer.Guid], tileLayer, mapsCount);
            }
        }

        public void ResetAcquiredEstimation(ITileLayer tileLayer, IEdsParameters edsParameters)
        {
            // Recomputes only when no acquisition job is running on the layer and estimates are
            // cached. Acquired sizes are rebuilt as the average per tile times the current number
            // of acquired tiles, e.g. an average of 2000 with 5 acquired tiles gives 10000.
            if (!jobDirector.IsLayerInRunningJob<IAcquisitionJob>(tileLayer.Guid) && 
                SpaceEstimateStatistics.ContainsKey(tileLayer.Guid))
            {
                // The pyramid estimate runs in the background and may land after this method
                // returns.
                UpdatePyramidEstimate(tileLayer);
                foreach (var mapType in MapTypesToProcess(edsParameters))
                {
                    SpaceEstimateStatistics[tileLayer.Guid].MapsEstimates[mapType].AcquiredDataSize =
                        SpaceEstimateStatistics[tileLayer.Guid].MapsEstimates[mapType].AverageDataSizeForTile *
                        tileLayer.Tiles.Count(t => t.Acquired);
                }
                SpaceEstimateStatistics[tileLayer.Guid].RawDataEstimate.AcquiredDataSize =
                    SpaceEstimateStatistics[tileLayer.Guid].RawDataEstimate.AverageDataSizeForTile * 
                    tileLayer.Tiles.Count(t => t.Acquired);
            }
        }

        /// <summary>
        /// Rebuilds tile-set counts from the stored per-tile statistics on a worker thread, but
        /// only if some tile is acquired and the layer parameters ask for EDS acquisition.
        /// Otherwise it returns fresh statistics for the layer. Any exception is logged, and empty
        /// statistics that are not tied to the layer are returned.
        /// </summary>
        public async Task<IEdsCountStatistics> RecalculateCountsWhenResized(ITileLayer tileLayer)
        {
            try
            {
                IEdsCountStatistics statistics = new EdsCountStatistics(tileLayer);
                if (tileLayer.Tiles.Any(t => t.Acquired))
                {
                    var layerParameters = tileLayerDataCache.GetParameters(tileLayer);
                    if (layerParameters != null && layerParameters.PerformEdsAcquisition)
                    {
                        statistics = await RecalculateCounts(tileLayer, statistics);
                        lock (updateCountsLock)
                        {
                            // Replaces the live statistics only if they still track this layer, so
                            // another layer's current counts are left alone.
                            if (tileLayer.Guid == CurrentEdsCountsStatistics.TileLayerGuid)
                            {
                                CurrentEdsCountsStatistics = statistics;
                            }
                        }
                        edsDataStorageService.SaveTileSetStatistics(tileLayer, statistics);
                    }
                }
                return statistics;
            }
            catch (Exception ex)
            {
                loggingService.LogError(typeof(EdsStatisticsService), "Could not recalculate the eds counts statistic: " + ex.Message);
                return new EdsCountStatistics();
            }
        }

        /// <summary>
        /// Sums AcquiredCounts over all acquired tiles, and the first acquired tile's statistics
        /// become the Tile entry. For example, tiles with 100, 200 and 300 counts give a CountSum
        /// of 600 and an AverageCountsPerTile of 200.
        /// </summary>
        private async Task<IEdsCountStatistics> RecalculateCounts(ITileLayer tileLayer, IEdsCountStatistics statistic)
        {
            return await Task.Run(() =>
            {
                // Totals are cleared first because the loop adds onto them with +=.
                statistic.EdsCounts.TileSet.CountSum = 0;
                statistic.EdsCounts.TileSet.AverageCountsPerTile = 0;
                int acquiredTileCount = 0;
                ITile acquiredTile = tileLayer.Tiles.FirstOrDefault(t => t.Acquired);
                if (acquiredTile != null)
                {
                    foreach (var tile in tileLayer.Tiles)
                    {
                        if (tile.Acquired)
                        {
                            acquiredTileCount++;
                            var edsStatistics = edsDataStorageService.ReadTileStatistics(tileLayer, tile);
                            if (tile == acquiredTile)
                            {
                                statistic.EdsCounts.Tile = edsStatistics;
                            }
                            statistic.EdsCounts.TileSet.CountSum += edsStatistics.AcquiredCounts;
                        }
                    }
                }
                if (acquiredTileCount > 0)
                {
                    statistic.EdsCounts.TileSet.AverageCountsPerTile = statistic.EdsCounts.TileSet.CountSum / acquiredTileCount;
                }
                return statistic;
            });
        }

        /// <summary>
        /// Returns the in-memory statistics when they belong to this layer. Otherwise it reads from
        /// storage through the first acquired tile, or returns empty statistics for the layer when
        /// none is acquired. It never replaces CurrentEdsCountsStatistics.
        /// </summary>
        public IEdsCountStatistics GetCountStatisticsForTileLayer(ITileLayer tileLayer)
        {
            if (tileLayer?.Guid == CurrentEdsCountsStatistics.TileLayerGuid)
            {
                return CurrentEdsCountsStatistics;
            }
            var acquiredTile = tileLayer?.Tiles.FirstOrDefault(t => t.Acquired);
            if (acquiredTile != null)
            {
                return edsDataStorageService.ReadAllStatistics(tileLayer, acquiredTile);
            }
            return new EdsCountStatistics(tileLayer);
        }

        /// <summary>
        /// Prefers the cached entry, which is the live object that later updates change. Otherwise
        /// it reads from storage when any tile is acquired, and falls back to empty estimates,
        /// including for a null layer.
        /// </summary>
        public IEdsSizeStatistics GetSpaceEstimatesForTileLayer(ITileLayer tileLayer) 
        {
            if (tileLayer != null)
            {
                if (SpaceEstimateStatistics.ContainsKey(tileLayer.Guid))
                {
                    return SpaceEstimateStatistics[tileLayer.Guid];
                }
                else if (tileLayer.Tiles.Any(t => t.Acquired))
                {
                    return edsDataStorageService.ReadEdsSizeEstimate(tileLayer);
                }
            }
            return new EdsSizeStatistics();
        }

        /// <summary>
        /// Storage is read only when the layer has at least one acquired tile, even if a tile is
        /// passed in. The tile defaults to the first acquired one.
        /// </summary>
        public IEdsCountStatistics GetStatisticsForTile(ITileLayer tileLayer, ITile tile = null)
        {
            var acquiredTile = tileLayer?.Tiles.FirstOrDefault(t => t.Acquired);
            if (acquiredTile != null)
            {
                return edsDataStorageService.ReadAllStatistics(tileLayer, tile ?? acquiredTile);
            }
            return new EdsCountStatistics(tileLayer);
        }

        /// <summary>
        /// Zeroes the three size values once per distinct map type. PyramidEstimate and the raw
        /// data estimate are left as they are, and the layer entry must exist.
        /// </summary>
        public void NullifyMapsEstimates(ITileLayer tileLayer, IList<IEdsMap> edsMaps)
        {
            foreach (var em in edsMaps.Distinct())
            {
                SpaceEstimateStatistics[tileLayer.Guid].MapsEstimates[em.MapType].CompleteSizeEstimate = 0;
                SpaceEstimateStatistics[tileLayer.Guid].MapsEstimates[em.MapType].AcquiredDataSize = 0;
                SpaceEstimateStatistics[tileLayer.Guid].MapsEstimates[em.MapType].AverageDataSizeForTile = 0;
            }
        }

        /// <summary>
        /// Order is Count, Quant, Phase. The list is empty when no map type is enabled.
        /// </summary>
        public List<EdsMapType> MapTypesToProcess(IEdsParameters edsParameters)
        {
            List<EdsMapType> edsMapTypes = new();
            if (edsParameters.EdsAnalysisParameters.ProcessCountMap)
            {
                edsMapTypes.Add(EdsMapType.Count);
            }
            if (edsParameters.EdsAnalysisParameters.ProcessQuantMap)
            {
                edsMapTypes.Add(EdsMapType.Quant);
            }
            if (edsParameters.EdsAnalysisParameters.ProcessPhaseMap)
            {
                edsMapTypes.Add(EdsMapType.Phase);
            }
            return edsMapTypes;
        }

        /// <summary>
        /// Saves and raises the event only when ProcessedMapIndex reaches mapsCount, then resets
        /// the index for the next tile. With mapsCount 3, the first two calls only accumulate and
        /// the third saves.
        /// </summary>
        private void SaveMapsEstimates(IEdsSizeStatistics edsStatistics, ITileLayer tileLayer, int mapsCount)
        {
            if (SpaceEstimateStatistics[tileLayer.Guid].ProcessedMapIndex == mapsCount)
            {
                edsDataStorageService.SaveSizeEstimates(tileLayer, edsStatistics);
                OnMapsEstimatesChanged?.Invoke(this, EventArgs.Empty);
                SpaceEstimateStatistics[tileLayer.Guid].ProcessedMapIndex = 0;
            }
        }

        private void UpdateMapsEstimates(
            IEdsSizeStatistics edsStatistics,
            ITileLayer tileLayer,
            string tileFileName,
            IEdsMap edsMap,
            IEdsParameters edsParameters)
        {
            CalculateMapsSizeEstimate(edsStatistics, tileLayer, tileFileName, edsMap.MapType, edsParameters);
            SpaceEstimateStatistics[tileLayer.Guid].ProcessedMapIndex++;
        }

        /// <summary>
        /// Does nothing once every tile is acquired. Otherwise it adds this tile's raw size and
        /// saves the layer's whole estimate entry.
        /// </summary>
        public void UpdateRawEdsDataEstimate(ITileLayer tileLayer, ITile tile, IEdsParameters edsParameters)
        {
            if (!tileLayer.AllTilesAreAcquired)
            {
                CalculateRawDataEstimate(tileLayer, tile);
                edsDataStorageService.SaveSizeEstimates(tileLayer, SpaceEstimateStatistics[tileLayer.Guid]);
                OnRawDataEstimateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Loads the layer's estimates from storage only when they are not cached yet. The pyramid
        /// estimate is refreshed when nothing is acquired or nothing is processed. Map estimates
        /// are zeroed when processing starts over on a fully acquired layer.
        /// </summary>
        public void PrepareForEstimations(ITileLayer tileLayer, IEdsParameters edsParameters, IList<IEdsMap> edsMaps = null)
        {
            if (!SpaceEstimateStatistics.TryGetValue(tileLayer.Guid, out IEdsSizeStatistics edsStatistics))
            {
                SpaceEstimateStatistics.Add(tileLayer.Guid, edsDataStorageService.ReadEdsSizeEstimate(tileLayer));
            }
            if (tileLayer.Tiles.Count(t => t.Acquired) == 0 || edsParameters.ProcessedTiles == 0)
            {
                UpdatePyramidEstimate(tileLayer);
            }
            if (edsMaps != null && edsParameters.ProcessedTiles == 0 && tileLayer.AllTilesAreAcquired)
            {
                NullifyMapsEstimates(tileLayer, edsMaps);
            }
        }

        /// <summary>
        /// The tile is expected to be counted as acquired already. For example, an acquired total
        /// of 900 after adding, over 3 acquired tiles, gives an average of 300; with 2 queued but
        /// unacquired tiles the complete estimate is 900 + 600 = 1500.
        /// </summary>
        private void CalculateRawDataEstimate(ITileLayer tileLayer, ITile tile)
        {
            SpaceEstimateStatistics[tileLayer.Guid].RawDataEstimate.AcquiredDataSize +=
                edsDataStorageService.GetRawEdsDataSizeForTile(tileLayer, tile);
            SpaceEstimateStatistics[tileLayer.Guid].RawDataEstimate.AverageDataSizeForTile =
                SpaceEstimateStatistics[tileLayer.Guid].RawDataEstimate.AcquiredDataSize /
                tileLayer.Tiles.Count(t => t.Acquired);
            SpaceEstimateStatistics[tileLayer.Guid].RawDataEstimate.CompleteSizeEstimate =
                SpaceEstimateStatistics[tileLayer.Guid].RawDataEstimate.AcquiredDataSize +
                SpaceEstimateStatistics[tileLayer.Guid].RawDataEstimate.AverageDataSizeForTile *
                tileLayer.Tiles.Count(t => !t.Acquired && t.Queued);
        }

        /// <summary>
        /// ProcessedTiles + 1 counts the current tile as processed. For example, with
        /// ProcessedTiles 1 and 400 acquired, the average is 200; 5 tiles that are acquired or
        /// queued leave 3 remaining, so the estimate is pyramid + 400 + 600.
        /// </summary>
        private void CalculateMapsSizeEstimate(IEdsSizeStatistics edsStatistics, ITileLayer tileLayer, string tileFileName, EdsMapType edsMapType, IEdsParameters edsParameters)
        {
            long edsMapSizeForTile = edsDataStorageService.GetLayersDataSizeForTile(tileLayer, tileFileName);
            edsStatistics.MapsEstimates[edsMapType].AcquiredDataSize += edsMapSizeForTile;
            edsStatistics.MapsEstimates[edsMapType].AverageDataSizeForTile =
                edsStatistics.MapsEstimates[edsMapType].AcquiredDataSize /
                (edsParameters.ProcessedTiles + 1);
            int remainingTiles = tileLayer.Tiles.Count(t => t.Acquired || t.Queued) - (edsParameters.ProcessedTiles + 1);
            edsStatistics.MapsEstimates[edsMapType].CompleteSizeEstimate =
                edsStatistics.PyramidEstimate +
                edsStatistics.MapsEstimates[edsMapType].AcquiredDataSize +
                edsStatistics.MapsEstimates[edsMapType].AverageDataSizeForTile * remainingTiles;
        }

        /// <summary>
        /// Counts are truncated to long. Counts per frame uses integer division by NumberOfFrames,
        /// so 1055 counts over 10 frames gives 105.
        /// </summary>
        private void UpdateCounts(ITileLayer tileLayer, double acquiredCounts, ITile tile)
        {
            CurrentEdsCountsStatistics.EdsCounts.Tile.AcquiredCounts = (long)acquiredCounts;
            CurrentEdsCountsStatistics.EdsCounts.TileSet.CountSum += (long)acquiredCounts;
            CurrentEdsCountsStatistics.EdsCounts.Tile.CountsPerFrame = 
                (long)acquiredCounts / (long)tileLayerDataCache.GetParameters(tileLayer).NumberOfFrames;
            var tilesCount = tileLayer.Tiles.Count(t => t.Acquired);
            // The average uses the acquired tile count, which should already include the tile
            // being written. The check skips the division when no tile is acquired.
            if (tilesCount != 0)
            {
                CurrentEdsCountsStatistics.EdsCounts.TileSet.AverageCountsPerTile =
                    CurrentEdsCountsStatistics.EdsCounts.TileSet.CountSum / tilesCount;
            }
            OnCountsChanged?.Invoke(this, tile);
        }

        /// <summary>
        /// Runs without being awaited, so callers do not see the result or any exception. The entry
        /// is looked up when the task starts, and a layer without an entry gets nothing.
        /// </summary>
        private void UpdatePyramidEstimate(ITileLayer tileLayer)
        {
            Task.Run(async () =>
            {
                if (SpaceEstimateStatistics.ContainsKey(tileLayer.Guid))
                {
                    var sizeEstimate = SpaceEstimateStatistics[tileLayer.Guid];
                    long pyramidSizeEstimate = await pyramidEstimator.CalculatePyramidEstimate(tileLayer);
                    sizeEstimate.PyramidEstimate = pyramidSizeEstimate;
                }
            });
        }

        /// <summary>
        /// Applies only to layers with EDS acquisition enabled. It stores fresh empty statistics
        /// and replaces the live ones only if they track the reset layer.
        /// </summary>
        private void ResetCountStatistics(ITileLayer resetTileLayer)
        {
            var layerParameters = tileLayerDataCache.GetParameters(resetTileLayer);
            if (layerParameters != null && layerParameters.PerformEdsAcquisition)
            {
                IEdsCountStatistics resetStatistic = new EdsCountStatistics();
                if (resetTileLayer.Guid == CurrentEdsCountsStatistics.TileLayerGuid)
                {
                    CurrentEdsCountsStatistics = resetStatistic;
                }
                edsDataStorageService.SaveTileSetStatistics(resetTileLayer, resetStatistic);
                OnCountsReset?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Dropping the entry makes the next PrepareForEstimations reload the layer's estimates
        /// from storage.
        /// </summary>
        private void JobDirector_JobCompleted(object sender, JobEventArgs e)
        {
            if (e.Job is Rendario.Applications.Perseus.Project.ITileLayerJob tileLayerJob && 
                SpaceEstimateStatistics.ContainsKey(tileLayerJob.TileLayerGuid))
            {
                SpaceEstimateStatistics.Remove(tileLayerJob.TileLayerGuid);
            }
        }

        private void LayersManagerService_TileLayerReset(object sender, TileLayerEventArgs e)
        {
            ResetCountStatistics(e.TileLayer);
        }
    }
}
