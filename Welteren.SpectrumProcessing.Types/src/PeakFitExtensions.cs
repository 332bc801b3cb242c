/*
 * Locates a single X-ray peak in a spectrum around an expected energy, sizing the search window
 * from the detector resolution. The ISelectedPeak overloads delegate to the VoltageKv overload.
 * That overload sets the window to multiples of the predicted FWHM at the expected energy, trims
 * it to the local minima around the highest channel, and then asks the IPeakFit to fit inside it.
 * A failed fit, a non-positive r2Error or a position outside the window yields null.
 */
using System;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.Report.Types.StronglyTypedInteger;
using Welteren.Utils.Common.Collections;

namespace Welteren.SpectrumProcessing.Types
{
    public static class PeakFitExtensions
    {
        /// <summary>
        /// Energy threshold below which, when the caller requests it, the low-energy side of the
        /// window shrinks to a quarter of the predicted width.
        /// </summary>
        public static readonly VoltageKv PeakEnergyIncompleteChargeCollectionMitigation = StronglyTypedDouble<VoltageKv>.Create(0.700);

        public static SelectedPeak FindPeakLocationFromSpectrumForClassification(this IPeakFit peakFitter, ISpectrumForClassification<long> spectrumForClassification, SelectedPeak theoreticalPeak)
        {
            // Wraps the classification data in a Spectrum and uses the default window of one
            // predicted FWHM on each side, with no low-energy mitigation.
            return peakFitter.FindPeakLocation(new Spectrum(spectrumForClassification), theoreticalPeak);
        }
        public static SelectedPeak FindPeakLocation(this IPeakFit peakFitter, ISpectrum spectrum, ISelectedPeak theoreticalPeak)
        {
            double lowSideWidthMultipleOfR = 1;
            double highSideWidthMultipleOfR = 1;

            var computedPeak =
                peakFitter.FindPeakLocation(spectrum, theoreticalPeak.PeakEnergy, out var stdDev, out var gain,
                    out var r2Error, lowSideWidthMultipleOfR, highSideWidthMultipleOfR);

            // Null means the fit was rejected, so callers must check it before using the peak.
            if (computedPeak == null)
            {
                return null;
            }
            return SelectedPeak.CreateMeasured(theoreticalPeak.AtomicNumber, theoreticalPeak.Line, computedPeak, stdDev,
                gain, r2Error);
        }
        public static VoltageKv FindPeakLocation(this IPeakFit peakFitter, ISpectrum spectrum, VoltageKv expectedPeakEnergy,
            out VoltageKv standardDeviation, out double gain,
            out double r2Error, double lowEnergySideWidth = 1.0,
            double highEnergySideWidth = 1.0, bool mitigateIncompleteChargeAtLowENergy = false)
        {
            // A missing MnFWHMKv becomes 0 through GetValueOrDefault, and the next check turns
            // that into an exception.
            var detectorResolutionMnFwhm =  StronglyTypedDouble<VoltageKv>.Create(spectrum.MnFWHMKv.GetValueOrDefault());
            if (detectorResolutionMnFwhm.Value == 0)
            {
                throw new ArgumentException("Cannot fit peak without a theoretical detector resolution present");
            }

            // Example: an expected energy of 1.0 keV with an Mn FWHM of 0.130 keV predicts about
            // 0.071 keV here. The default widths then give a window of roughly 0.929 to 1.071 keV
            // before trimming.
            var expectedDetectorResolutionThisEnergy = EdsDetectorResolutionTheoretical.GetDetectorResolutionFromMnFwmKv(expectedPeakEnergy, detectorResolutionMnFwhm);
            var lowSideWidth = lowEnergySideWidth * expectedDetectorResolutionThisEnergy.Value;
            var highSideWidth = highEnergySideWidth * expectedDetectorResolutionThisEnergy.Value;

            // Only the low side is cut, to a quarter of the predicted width; the high side keeps
            // the caller's multiple.
            if (mitigateIncompleteChargeAtLowENergy && expectedPeakEnergy < PeakEnergyIncompleteChargeCollectionMitigation)
            {
                lowSideWidth = 0.25 * expectedDetectorResolutionThisEnergy.Value;
            }
           

            var spectrumForFitting = new Spectrum(spectrum.SpectrumForClassification);
            var highRange = expectedPeakEnergy + highSideWidth;
            var lowRange  = expectedPeakEnergy - lowSideWidth;

            AdjustPeakRangeToLocalMinima(spectrumForFitting, peakFitter.MaximumRatio, ref highRange, ref lowRange);

            
            var result = peakFitter.FitPeak(spectrumForFitting, lowRange, highRange, out standardDeviation, out gain, out r2Error);

            // The fitted position must lie inside the trimmed window and r2Error must be positive,
            // otherwise the result is discarded as null.
            if (result == null || r2Error <= 0 || result > highRange || result < lowRange)
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// Converts the window ends to their nearest channels and finds the highest channel in that
        /// inclusive span. Only when that maximum lies strictly inside the span are both bounds
        /// walked outward to local minima; a maximum on an edge leaves them as they are. The
        /// resulting channel energies are then combined with the original range by max and min, so
        /// the window is never widened.
        /// </summary>
        private static void AdjustPeakRangeToLocalMinima(Spectrum spectrum, double maximumRatio,
            ref VoltageKv highRange, ref VoltageKv lowRange)
        {
            var startChannelLowerBounds = spectrum.GetNearestChannel(lowRange.Value);
            var endChannelUpperBounds = spectrum.GetNearestChannel(highRange.Value);
            var originalStartChannelLowerBounds = startChannelLowerBounds;
            var originalEndChannelUpperBounds = endChannelUpperBounds;


            // The count is end − start + 1 so that both end channels are searched.
            var maxIntensityIndex = spectrum.ChannelCounts.FindMaxIndex(startChannelLowerBounds, endChannelUpperBounds - startChannelLowerBounds + 1);
            var maxIntensity = spectrum.ChannelCounts[maxIntensityIndex];
            if (maxIntensityIndex != startChannelLowerBounds && maxIntensityIndex != endChannelUpperBounds)
            {
                startChannelLowerBounds = FindLocalMinimumInflectionPointForSearchBounds_Low(spectrum, maximumRatio,
                    originalStartChannelLowerBounds, maxIntensityIndex, maxIntensity);
                endChannelUpperBounds = FindLocalMinimumInflectionPointForSearchBounds_High(spectrum, maximumRatio,
                    originalEndChannelUpperBounds, maxIntensityIndex, maxIntensity);
            }
            var lowEnergy =
                StronglyTypedDouble<VoltageKv>.Create(spectrum.GetChannelEnergyKv(startChannelLowerBounds));
            var highEnergy =
                StronglyTypedDouble<VoltageKv>.Create(spectrum.GetChannelEnergyKv(endChannelUpperBounds));

            lowRange = StronglyTypedDouble<VoltageKv>.Create(Math.Max(lowRange.Value, lowEnergy.Value));
            highRange =  StronglyTypedDouble<VoltageKv>.Create(Math.Min(highRange.Value, highEnergy.Value));
        }

        /// <summary>
        /// Walks upward from the channel after the maximum until a channel has fallen below
        /// maximumRatio times the maximum and a later channel then rises above its predecessor. It
        /// returns that rising channel, one past the minimum. Example: with a maximum of 1000 at
        /// channel 50, a ratio of 0.1 and counts 400, 90, 60, 80 at channels 51 to 54, it returns
        /// 54. If no such rise occurs, it returns min(endChannelUpperBounds, channel count).
        /// </summary>
        private static int FindLocalMinimumInflectionPointForSearchBounds_High(Spectrum spectrum, double maximumRatio,
            int endChannelUpperBounds, int maxIntensityIndex, long maxIntensity)
        {
            int index;
            var foundMinimumEnoughDropped = false;
            var currentChannelCount = maxIntensity;
            for (index = maxIntensityIndex + 1;
                index < Math.Min(endChannelUpperBounds, spectrum.ChannelCounts.Count);
                index++)
            {
                var testChannelCount = spectrum.ChannelCounts[index];

                if (testChannelCount / (double) maxIntensity < maximumRatio)
                {
                    foundMinimumEnoughDropped = true;
                }

                if (foundMinimumEnoughDropped && testChannelCount > currentChannelCount)
                {
                    break;
                }

                currentChannelCount = testChannelCount;
            }

            return index;
        }

        /// <summary>
        /// Mirror of the high-side search, walking downward from the channel before the maximum. If
        /// no rise follows the drop, the loop stops at startChannelLowerBounds and returns it.
        /// </summary>
        private static int FindLocalMinimumInflectionPointForSearchBounds_Low(Spectrum spectrum, double maximumRatio,
            int startChannelLowerBounds, int maxIntensityIndex, long maxIntensity)
        {
         
            int index;
            var foundMinimumEnoughDropped = false;
            var currentChannelCount = maxIntensity;
            for (index = maxIntensityIndex - 1;
                index > startChannelLowerBounds;
                index--)
            {
                var testChannelCount = spectrum.ChannelCounts[index];

                if (testChannelCount / (double) maxIntensity < maximumRatio)
                {
                    foundMinimumEnoughDropped = true;
                }

                if (foundMinimumEnoughDropped && testChannelCount > currentChannelCount)
                {
                    break;
                }

                currentChannelCount = testChannelCount;
            }

            return index;
        }

        private static readonly object dumpLock = new object();

        private static int failedPeakNumber = 1;

        /// <summary>
        /// Saves the spectrum to a numbered file in a fixed temp folder. The lock keeps the counter
        /// increment and the save together, so concurrent callers get distinct file numbers.
        /// </summary>
        private static void DumpDodgyFileToTempFolder(ISpectrum spectrum)
        {
            var emsSpectrum = new EmsSpectrum(spectrum, 1, "test");

            lock(dumpLock)
            {
                emsSpectrum.SaveAs($@"C:\temp\failure_{failedPeakNumber++}.ems");
            }

        }

    }
}
