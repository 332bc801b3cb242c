using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager
{
    public class EdsTimeEstimateProvider : IEdsTimeEstimateProvider
    {
        /// <summary>
        /// Returns seconds; zero when parameters are missing or EDS acquisition is off.
        /// </summary>
        public double EstimateSingleTileAcquisitionTime(ITileLayer tileLayer, IEdsParameters edsParameters)
        {
            if (edsParameters?.PerformEdsAcquisition == true)
            {
                double acquisitionTime = 0;
                // When combined with the BSE scan the EDS signal is gathered during that scan, so
                // only processing time is added.
                if (!edsParameters.CombineWithBseAcquisition)
                {
                    acquisitionTime = edsParameters.CalculateTileAcquisitionTimeInSeconds(tileLayer.TilePixelWidth, tileLayer.TilePixelHeight);
                }

                double processingTime = EstimateSingleTileProcessingTime(tileLayer, edsParameters);
                return acquisitionTime + processingTime;
            }
            return 0.0;
        }

        public double EstimateSingleTileProcessingTime(ITileLayer tileLayer, IEdsParameters edsParameters)
        {
            if (edsParameters == null || !edsParameters.PerformEdsAcquisition || edsParameters.EdsAnalysisParameters == null)
            {
                return 0.0;
            }
            var edsAnalysisParameters = edsParameters.EdsAnalysisParameters;
            // With neither quant nor count map requested there is no per-tile processing to
            // estimate.
            if (!edsAnalysisParameters.ProcessQuantMap && !edsAnalysisParameters.ProcessCountMap)
            {
                return 0.0;
            }
            // empirical values meassured

            // for resolution 500x500
            // 2 elements : 0.08
            //            : 0.10

            // 6 elements : 1.60
            //            : 1.70

            // This leads to linear relation of ~0.05s per element additional to 0.05s base value
            // (x - 2) * 0.05 + 0.05 = (x-2) * 0.05 + 0.05

            // The factor 0.05 for each element is our estimation which will be adjusted to our machines.
            // This time should give a good guess for other test machines even though the initial factor is measured on a single machine

            const double ADDITIONAL_ESTIMATE_FOR_QUANT_MAP_PER_ELEMENT = 0.05;
            const double ADDITIONAL_ESTIMATE_FOR_COUNT_MAP_PER_ELEMENT = 0.05;

            var edsResolution = edsParameters.GetScanResolution(tileLayer.TilePixelWidth, tileLayer.TilePixelHeight);

            // Width and 500 are both integers, so this divides whole numbers: widths below 500
            // give zero and 1000 gives 2 times 0.05.
            double spectrumAcquisitionTime = edsResolution.Width / 500 * ADDITIONAL_ESTIMATE_FOR_QUANT_MAP_PER_ELEMENT;
            double additionalEstimateForMapsProcessing = edsResolution.Width / 500 * ADDITIONAL_ESTIMATE_FOR_COUNT_MAP_PER_ELEMENT;
            // Scales linearly with element count, normalized to 6 elements: 3 elements halve the
            // value.
            additionalEstimateForMapsProcessing *= edsAnalysisParameters.Elements.Count / 6D;
            // Both maps together cost 2.5 times the count-map estimate, quant alone 2 times, count
            // alone 1 time.
            if (edsAnalysisParameters.ProcessCountMap && edsAnalysisParameters.ProcessQuantMap)
            {
                additionalEstimateForMapsProcessing *= 2.5;
            }
            else if (edsAnalysisParameters.ProcessQuantMap)
            {
                additionalEstimateForMapsProcessing *= 2;
            }

            return spectrumAcquisitionTime + additionalEstimateForMapsProcessing;
        }
    }
}
