/*
 * Peak spread model that exposes its fitted curve as an ICurveFitModel, together with MnFwhm. It
 * applies its calibration to dictionaries of classification spectra or of plain spectra, and
 * returns dictionaries that use the caller's key type.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.Report.Types;
using System.Collections.Generic;

namespace Welteren.BasicTypes.EdsCalibration
{
    public interface IEdsSpectrumPeakSpreadModel
    {
        ICurveFitModel PeakSpreadCoefficients { get; }

        Dictionary<T, ISpectrumForClassification<long>> ApplyCalibrationToSpectra<T>(IDictionary<T,ISpectrumForClassification<long>> spectra);
        Dictionary<T, ISpectrum> ApplyCalibrationToSpectra<T>(IDictionary<T, ISpectrum> spectra);

        VoltageKv MnFwhm { get; }
    }
}
