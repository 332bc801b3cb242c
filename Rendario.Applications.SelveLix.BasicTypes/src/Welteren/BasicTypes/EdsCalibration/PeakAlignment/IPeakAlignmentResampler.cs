/*
 * Resamples dictionaries of spectra using either an IGlobalPeakAlignment or an
 * IMultiPeakPositionAlignment, and keeps the caller's key type in the result. Two overloads take
 * and return classification spectra directly. The other two accept any value type that implements
 * ISpectrum and return the values typed as ISpectrum.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using System.Collections.Generic;

namespace Welteren.BasicTypes.EdsCalibration.PeakAlignment
{
    public interface IPeakAlignmentResampler
    {
        Dictionary<T, ISpectrumForClassification<long>> ResampleSpectraUsingAlignment<T>(IGlobalPeakAlignment alignment,
            IDictionary<T, ISpectrumForClassification<long>> spectra);

        Dictionary<T, ISpectrumForClassification<long>> ResampleSpectraUsingAlignment<T>(IMultiPeakPositionAlignment alignment,
            IDictionary<T, ISpectrumForClassification<long>> spectra);

        IDictionary<TKey, ISpectrum> ResampleSpectraUsingAlignment<TKey, TValue>(IGlobalPeakAlignment alignment, IDictionary<TKey, TValue> referenceElements) where TValue : ISpectrum;

        IDictionary<TKey, ISpectrum> ResampleSpectraUsingAlignment<TKey, TValue>(IMultiPeakPositionAlignment alignment, IDictionary<TKey, TValue> referenceElements) where TValue : ISpectrum;
    }
}
