/*
 * Estimates the maximum size of a tile from the image resolution, the detector throughput and the
 * analysis duration.
 */
using System;
using ChemiSemSal.EdsAnalysis.Interface;

namespace ChemiSemSal.EdsAcquisition.Interface
{
    public static class AcquisitionHelper
    {
        public static long GetMaxTileSize(Resolution resolution, long detectorThroughput, TimeSpan analysisDuration)
        {
            // The duration is rounded to whole seconds, with halves rounded away from zero, so 2.5
            // s becomes 3.
            var analysisDurationInSeconds = (uint) Math.Round(analysisDuration.TotalSeconds, MidpointRounding.AwayFromZero);
            var acquisitionSize = resolution.Width * resolution.Height * 4 +
                                  detectorThroughput * analysisDurationInSeconds * 6;

            // Example: 100x100 pixels, throughput 1000 and 2.5 s give 40000 + 1000*3*6 = 58000,
            // and the result is 58000*2 + 2000 = 118000.
            return acquisitionSize * 2 + 2000;
        }
    }
}
