/*
 * Computes byte estimates for a tile layer from its geometry and EDS settings, not from measured
 * statistics. The maps estimate is a compressed per-element image size plus a pyramid estimate.
 * The raw estimate takes the maximum raw size of one tile, which the acquisition helper derives
 * from the detector throughput and the per-tile acquisition time, and multiplies it by the number
 * of acquired or queued tiles.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Estimations
{
    public class EdsSpaceEstimateCalculator : IEdsSpaceEstimateCalculator
    {
        private readonly IEdsPyramidEstimator pyramidEstimator;
        private readonly long detectorThroughput;

        public EdsSpaceEstimateCalculator(IEdsPyramidEstimator pyramidEstimator, long detectorThroughput)
        {
            this.detectorThroughput = detectorThroughput;
            this.pyramidEstimator = pyramidEstimator;
        }

        public async Task<long> CalculateEdsMapsSpaceEstimate(ITileLayer tileLayer, IEdsParameters edsParameters)
        {
            long pyramidsForElementsSizes = await pyramidEstimator.CalculatePyramidEstimate(tileLayer);

            // The product is scaled by the compression rate and truncated to long before the
            // pyramid size is added.
            return (long) (await EstimateLayersDataSize(tileLayer, edsParameters) * pyramidEstimator.CompressionRate)  + pyramidsForElementsSizes;
        }

        public long CalculateRawEdsSpaceEstimate(ITileLayer tileLayer, IEdsParameters edsParameters)
        {
            var scanResolution = edsParameters.GetScanResolution(tileLayer.TilePixelWidth, tileLayer.TilePixelHeight);
            double timeForTileInSeconds = edsParameters.CalculateTileAcquisitionTimeInSeconds(scanResolution.Width, scanResolution.Height);
            long tileRawDataSizeAfterAcquisition =
                ChemiSemSal.EdsAcquisition.Interface.AcquisitionHelper.GetMaxTileSize(
                    new ChemiSemSal.EdsAnalysis.Interface.Resolution(scanResolution.Width, scanResolution.Height),
                    detectorThroughput, TimeSpan.FromSeconds(timeForTileInSeconds));

            // In-progress tiles are not counted here, unlike in EstimateLayersDataSize.
            return tileRawDataSizeAfterAcquisition * tileLayer.Tiles.Count(t => t.Acquired || t.Queued);
        }

        private async Task<long> EstimateLayersDataSize(ITileLayer tileLayer, IEdsParameters edsParameters)
        {
            if (tileLayer == null || tileLayer.IsDestroyed)
            {
                return 0;
            }

            if (!tileLayer.Tiles.Any())
            {
                return 0; // no tiles no data
            }

            // For example, a 16-bit 512 by 442 tile gives 2 * 512 * 442 = 452,608 bytes; any other
            // bit depth counts one byte per pixel.
            long singleTileDataSize =
                (tileLayer.PixelFormat.BitsPerPixel == 16 ? 2 : 1) * // 2 for 16bit 1 for 8bit
                tileLayer.TilePixelWidth *
                tileLayer.TilePixelHeight;

            int numberOfPlanes = (int)tileLayer.Planes;
            var numberOfTimeFrames = tileLayer.TimeFrames;
            int numberOfAcquiredQueuedTiles = tileLayer.Tiles.Count(x => x.Acquired || x.Queued || x.InProgress);

            // With that tile, 2 planes, 1 time frame, 10 tiles and 3 elements: 452,608 * 2 * 1 * 2
            // * 10 * 3 = 54,312,960 bytes.
            return
                singleTileDataSize *
                numberOfPlanes *
                numberOfTimeFrames *
                numberOfPlanes * // number of necessary scans for plane acquisition
                numberOfAcquiredQueuedTiles *
                edsParameters.EdsAnalysisParameters.Elements.Count;
        }
    }
}
