/*
 * Calibrates EDS spectra in two fixed steps: the calibration's peak spread model is applied first,
 * then the resampler realigns the spread-corrected spectra using the peak position model. Two
 * overloads handle keyed dictionaries of either spectrum type. The single-spectrum overloads wrap
 * their input in a one-entry dictionary and reuse the dictionary path, so both forms go through
 * the same calibration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes;
using Welteren.BasicTypes.EdsCalibration.PeakAlignment;
using Welteren.BasicTypes.Extensions;

namespace Welteren.BasicTypes.EdsCalibration
{
    public static class EdsDetectorCalibrationExtensions
    {
        public static Dictionary<T, ISpectrumForClassification<Int64>> ApplyCalibrationToSpectra<T>(
            this IEdsDetectorCalibration edsCalibration,
            IPeakAlignmentResampler spectrumResampler,
            IDictionary<T, ISpectrumForClassification<Int64>> spectra)
        {
            // Spread correction must run before the alignment resample, since the resampler
            // receives its output rather than the raw spectra.
            var calibratedSpread = edsCalibration.PeakSpreadModel.ApplyCalibrationToSpectra(spectra);
            return spectrumResampler.ResampleSpectraUsingAlignment<T>(edsCalibration.PeakPositionModel, calibratedSpread);
        }

        public static ISpectrumForClassification<Int64> ApplyCalibrationToSpectrum(
            this IEdsDetectorCalibration edsCalibration,
            IPeakAlignmentResampler spectrumResampler,
            ISpectrumForClassification<Int64> spectrum)
        {
            // The spectrum sits under an empty-string key as the dictionary's only entry; First()
            // returns the resampled result and throws if the returned dictionary is empty.
            return ApplyCalibrationToSpectra(edsCalibration, spectrumResampler, new Dictionary<string, ISpectrumForClassification<Int64>>()
            {
                {string.Empty, spectrum},
            }).First().Value;
        }

        public static IDictionary<T, ISpectrum> ApplyCalibrationToSpectra<T>(
            this IEdsDetectorCalibration edsCalibration,
            IPeakAlignmentResampler spectrumResampler,
            IDictionary<T, ISpectrum> spectra)
        {
            // Same spread-then-align order as the classification overload, with the spectrum type
            // given explicitly to the resampler.
            var calibratedSpread = edsCalibration.PeakSpreadModel.ApplyCalibrationToSpectra(spectra);
            return spectrumResampler.ResampleSpectraUsingAlignment<T, ISpectrum>(
                edsCalibration.PeakPositionModel, 
                calibratedSpread);
        }

        public static ISpectrum ApplyCalibrationToSpectrum(
            this IEdsDetectorCalibration edsCalibration,
            IPeakAlignmentResampler spectrumResampler,
            ISpectrum spectrum)
        {
            return ApplyCalibrationToSpectra(edsCalibration, spectrumResampler, new Dictionary<string, ISpectrum>()
            {
                {string.Empty, spectrum},
            }).First().Value;
        }
    }
}
