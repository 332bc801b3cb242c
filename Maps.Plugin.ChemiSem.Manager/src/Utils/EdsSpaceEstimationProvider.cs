/*
 * Produces size estimates for a tile layer's EDS maps and raw EDS data, and announces each result
 * through an event that ChemiSemDiscSpaceEstimation stores. Each estimate uses the statistics kept
 * by the statistics service when possible. It falls back to EdsSpaceEstimateCalculator when the
 * stored complete estimate is zero or, for maps, when reprocessing is required.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Maps.Plugin.ChemiSem.Manager.Eds_statistics_implementations;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Utils
{
    public class EdsSpaceEstimateProvider : IEdsSpaceEstimateProvider
    {
        private readonly IEdsStatisticsService edsStatisticsService;
        private readonly IEdsSpaceEstimateCalculator estimateCalculator;

        public EdsSpaceEstimateProvider(IEdsStatisticsService edsStatisticsService, IEdsSpaceEstimateCalculator estimateCalculator)
        {
            this.edsStatisticsService = edsStatisticsService;
            this.estimateCalculator = estimateCalculator;

        }

        public async Task<IEdsMapsSizes> EstimateSpaceNeededForEdsMaps(ITileLayer tileLayer, IEdsParameters edsParameters, bool reprocessingRequired)
        {
            IEdsMapsSizes mapSizes = new EdsMapsSizes();
            long edsMapsAcquiredDataSize = 0;
            // With no elements, every map size stays zero, but the event below is still raised so
            // listeners receive a zero estimate.
            if (edsParameters.EdsAnalysisParameters.Elements.Count > 0)
            {
                var statistic = edsStatisticsService.GetSpaceEstimatesForTileLayer(tileLayer);
                var mapTypes = edsStatisticsService.MapTypesToProcess(edsParameters);
                foreach (var mapType in mapTypes)
                {

                    var estimate = statistic.MapsEstimates[mapType].CompleteSizeEstimate;
                    if (estimate != 0 && !reprocessingRequired)
                    {
                        // The property is looked up by the map type's name, so each processed
                        // EdsMapType must match a property of EdsMapsSizes.
                        mapSizes.GetType().GetProperty(mapType.ToString()).SetValue(mapSizes, estimate);
                        edsMapsAcquiredDataSize += statistic.MapsEstimates[mapType].AcquiredDataSize;
                        // Adds the pyramid share for tiles already processed. For example, a
                        // 1,000-byte pyramid, 4 acquired or queued tiles and 3 processed tiles
                        // give 1,000 / 4 * 3 = 750. Integer division truncates the result, and
                        // zero such tiles throws DivideByZeroException.
                        if(edsParameters.ProcessedTiles != 0)
                            edsMapsAcquiredDataSize += (statistic.PyramidEstimate / tileLayer.Tiles.Count(t => t.Acquired || t.Queued)) * edsParameters.ProcessedTiles;
                    }
                    else
                    {
                        // The calculator's figure covers all elements and includes the pyramid
                        // estimate, and it is computed again for each map type that reaches this
                        // branch.
                        mapSizes.GetType().GetProperty(mapType.ToString()).SetValue(mapSizes, await estimateCalculator.CalculateEdsMapsSpaceEstimate(tileLayer, edsParameters));
                                // Setting the acquired total to zero also discards the amounts
                                // added for map types handled earlier in the loop.
                                edsMapsAcquiredDataSize = 0;
                    }
                }
            }

            this.OnMapsEstimatesChanged?.Invoke(this, new SizeEstimationEventArgs(tileLayer.Guid, new Maps.Plugins.Interfaces.DataSize(edsMapsAcquiredDataSize, mapSizes.SizeOfAllMaps, 0)));
            return mapSizes;
        }

        public long EstimateSpaceForRawEdsData(ITileLayer tileLayer, IEdsParameters edsParameters)
        {
            var size = new Maps.Plugins.Interfaces.DataSize(0, 0, 0);
            // When raw data is not stored, the size stays zero, but the event is still raised, so
            // the stored raw estimate for the layer drops to zero.
            if (edsParameters.EdsAnalysisParameters.StoreEdsData)
            {
                var statistics = edsStatisticsService.GetSpaceEstimatesForTileLayer(tileLayer);
                var rawDataStatistics = statistics.RawDataEstimate;
                // A zero complete estimate means there are no statistics yet, so the calculator's
                // estimate is used with nothing counted as acquired.
                if (rawDataStatistics.CompleteSizeEstimate == 0)
                {
                    size = new Maps.Plugins.Interfaces.DataSize(0, estimateCalculator.CalculateRawEdsSpaceEstimate(tileLayer, edsParameters), 0);
                }
                else
                {
                    size = new Maps.Plugins.Interfaces.DataSize(rawDataStatistics.AcquiredDataSize, rawDataStatistics.CompleteSizeEstimate, 0);
                }
               
                          
            }

            this.OnRawDataEstimateChanged?.Invoke(this, new SizeEstimationEventArgs(tileLayer.Guid, size));

            return size.Total;
        }

        public event EventHandler<SizeEstimationEventArgs> OnMapsEstimatesChanged;
        public event EventHandler<SizeEstimationEventArgs> OnRawDataEstimateChanged;
    }

    public class SizeEstimationEventArgs : EventArgs
    {
        public SizeEstimationEventArgs(Guid layerGuid, Maps.Plugins.Interfaces.DataSize dataSize)
        {
            this.layerGuid = layerGuid;
            this.dataSize = dataSize;
        }

        public Guid layerGuid { get; set; }

        public Maps.Plugins.Interfaces.DataSize dataSize { get; set; }
    }
}
