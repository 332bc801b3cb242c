/*
 * Estimates a tile layer's pyramid data size by multiplying the layers manager service's
 * per-channel estimate by the number of analysis elements in the layer's cached EDS parameters and
 * by a fixed compression rate.
 */
using System.Threading;
using System.Threading.Tasks;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Services.Layers.DataCache;

namespace Maps.Plugin.ChemiSem.Manager
{
    public class EdsPyramidEstimator : IEdsPyramidEstimator
    {
        private readonly ITileLayerDataCache<EdsParameters> tileLayerDataCache;
        private readonly ILayersManagerService layersManagerService;

        public EdsPyramidEstimator(ILayersManagerService layersManagerService,
            ITileLayerDataCache<EdsParameters> tileLayerDataCache)
        {
            this.tileLayerDataCache = tileLayerDataCache;
            this.layersManagerService = layersManagerService;
        }

        public async Task<long> CalculatePyramidEstimate(ITileLayer tileLayer)
        {
            // This only reads from the cache and never creates an entry, so it relies on
            // parameters having been stored for the layer already.
            var edsParameters = tileLayerDataCache.GetParameters(tileLayer);
            var estimatedChannelDataSize = await layersManagerService.EstimatePyramidDataSize(tileLayer, CancellationToken.None, null);

            // For example, a per-channel estimate of 1,000,000 with 4 elements and a rate of 0.15
            // gives 600,000; the cast to long drops any fractional part.
            return (long)(estimatedChannelDataSize.PerChannel * edsParameters.EdsAnalysisParameters.Elements.Count * CompressionRate);
        }

        public double CompressionRate { get; } = 0.15;
    }
}
