/*
 * Decides whether a particle contains any bright-phase pixel. It takes the particle's first BSE
 * fragment, maps each raw 8-bit value through the tile set's calibration curve, and checks the
 * result against the configured BSE search ranges. Both collaborators come in through the
 * constructor. Any missing input or a disabled search-range flag makes the answer false rather
 * than an exception.
 */
using System.Linq;
using Rendario.Applications.SelveLix.Database.ParticleReading;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using Nano.MathLib;

namespace Maps.Mineralogy.Plugin.Common.ScanMapping
{
    public class BrightPhaseFilter : IParticleFilter
    {
        private readonly IBSESearchParameters bseSearchParams;
        private readonly IBseCalibrationCurve bseCalibrationCurve;

        public BrightPhaseFilter(IBSESearchParameters bseSearchParams, IBseCalibrationCurve bseCalibrationCurve)
        {
            this.bseSearchParams = bseSearchParams;
            this.bseCalibrationCurve = bseCalibrationCurve;
        }

        public bool ShouldInclude(ParticleData particle)
        {
            if (particle == null)
            {
                return false;
            }

            if (particle.BseFragments == null || particle.BseFragments.Count == 0)
            {
                return false;
            }

            if (bseSearchParams == null)
            {
                return false;
            }

            if (bseCalibrationCurve == null)
            {
                return false;
            }

            // Even when valid ranges are present, a disabled search flag rejects every particle,
            // so this filter admits particles only when range searching is switched on.
            if (!bseSearchParams.UseBSESearchRanges)
            {
                return false;
            }

            if (bseSearchParams.BSESearchRanges == null || bseSearchParams.BSESearchRanges.Count == 0)
            {
                return false;
            }

            // Only the first fragment is examined, so pixels in any further fragments never affect
            // the result.
            var particleFragment = particle.BseFragments.First();
            // Thresholds are converted to 8-bit once per call, so the pixel loop compares plain
            // bytes. The ranges stay as configured and only the pixels go through the calibration
            // curve.
            var calibratedBseSearchRanges = bseSearchParams.BSESearchRanges.Select(bseSearchRange =>
            {
                var lowerThreshold = bseSearchRange.LowerThreshold.As8BitPixelValue();
                var upperThreshold = bseSearchRange.UpperThreshold.As8BitPixelValue();
                return (lowerThreshold, upperThreshold);
            }).ToList();

            byte calibrated8BitPixelValue = 0;
            var data = particleFragment.BseData;
            // The data is indexed [z, y, x], and the loop bounds come from the array itself, so
            // arrays with non-zero lower bounds are walked correctly.
            for (var z = data.GetLowerBound(0); z <= data.GetUpperBound(0); z++)
            {
                for (var y = data.GetLowerBound(1); y <= data.GetUpperBound(1); y++)
                {
                    for (var x = data.GetLowerBound(2); x <= data.GetUpperBound(2); x++)
                    {
                        var original8BitPixelValue = data[z,y,x];
                        calibrated8BitPixelValue = bseCalibrationCurve.GetCalibratedBse8Bit(original8BitPixelValue);
                        foreach (var (lowerThreshold, upperThreshold) in calibratedBseSearchRanges) {
                            // Both bounds are inclusive. For a range of 200..255, a raw pixel that
                            // the curve maps to 210 matches and ends the scan at once with true,
                            // while a pixel mapped to 199 does not match.
                            if (calibrated8BitPixelValue >= lowerThreshold && calibrated8BitPixelValue <= upperThreshold)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            // Reached only when no pixel of the first fragment falls into any range.
            return false;
        }
    }
}
