/*
 * Resamples spectra by moving each sample position through an energy alignment. The overloads that
 * take classification spectra wrap each value in a Spectrum, run the ISpectrum overload of the
 * same alignment kind, and unwrap the results through SpectrumForClassification, keeping every
 * key. The ISpectrum overloads resample each entry independently. Each passes
 * ResampleSpectrumWithEnergyAlignment the point-mapping function for its alignment kind: one gain
 * and offset for a global alignment, or a per-point range lookup for a multi-peak alignment.
 */
using System;
using System.Collections.Generic;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.BasicTypes.EdsCalibration;
using Welteren.BasicTypes.EdsCalibration.PeakAlignment;
using System.Linq;

namespace SpectrumProcessing.EdsPeakAlignment
{
  public partial class PeakAlignmentResampler : IPeakAlignmentResampler
  {
    public Dictionary<T, ISpectrumForClassification<long>> ResampleSpectraUsingAlignment<T>(
      IGlobalPeakAlignment alignment, IDictionary<T, ISpectrumForClassification<long>> spectra)
    {

      Dictionary<T, Spectrum> dt = spectra.ToDictionary(kvp => kvp.Key,
        kvp => new Spectrum(kvp.Value));

      // Because dt holds Spectrum values, this call binds to the ISpectrum overload with TValue as
      // Spectrum, so the conversion happens once on the way in and once on the way out.
      Dictionary<T, ISpectrumForClassification<long>> result = 
        ResampleSpectraUsingAlignment(alignment, dt).ToDictionary(kvp => kvp.Key,
        kvp => kvp.Value.SpectrumForClassification);
      return result;
    }

    public Dictionary<T, ISpectrumForClassification<long>> ResampleSpectraUsingAlignment<T>(
      IMultiPeakPositionAlignment alignment, IDictionary<T, ISpectrumForClassification<long>> spectra)
    {

      Dictionary<T, Spectrum> dt = spectra.ToDictionary(kvp => kvp.Key,
        kvp => new Spectrum(kvp.Value));

      Dictionary<T, ISpectrumForClassification<long>> result =
        ResampleSpectraUsingAlignment(alignment, dt).ToDictionary(kvp => kvp.Key,
        kvp => kvp.Value.SpectrumForClassification);
      return result;
    }

    public IDictionary<TKey, ISpectrum> ResampleSpectraUsingAlignment<TKey, TValue>
      (IGlobalPeakAlignment alignment, IDictionary<TKey, TValue> referenceElements) where TValue : ISpectrum
    {
      Dictionary<TKey, ISpectrum> result = new Dictionary<TKey, ISpectrum>();
      // Each entry is resampled on its own, so the output has the same keys as the input.
      foreach (KeyValuePair<TKey, TValue> keyValuePair in referenceElements)
      {
        TKey key = keyValuePair.Key;
        ISpectrum referenceElement = keyValuePair.Value;
        ISpectrum data;
        // The method group supplies the rule that turns the old positions into resample positions.
        data = ResampleSpectrumWithEnergyAlignment(alignment,
          GetResamplePointsForGlobalModel, referenceElement);
        result[key] = data;
      }
      return result;
    }

    public IDictionary<TKey, ISpectrum> ResampleSpectraUsingAlignment<TKey, TValue>
      (IMultiPeakPositionAlignment alignment, IDictionary<TKey, TValue> referenceElements) where TValue : ISpectrum
    {
      Dictionary<TKey, ISpectrum> result = new Dictionary<TKey, ISpectrum>();
      foreach (KeyValuePair<TKey, TValue> keyValuePair in referenceElements)
      {
        TKey key = keyValuePair.Key;
        ISpectrum referenceElement = keyValuePair.Value;
        ISpectrum data = ResampleSpectrumWithEnergyAlignment(alignment,
          GetResamplePointsForLocalModel, referenceElement);
        result[key] = data;
      }
      return result;
    }

    private static double[] GetResamplePointsForGlobalModel(IGlobalPeakAlignment alignment, double[] x)
    {
      // There is one new position for each input position, so an empty input gives an empty array.
      double[] result = new double[x.Length];
      for (int i = 0; i < x.Length; i++)
      {
        double xOld = x[i];
        // For example, with Offset 0.01, Gain 1.02 and xOld 5.0, the new position is 0.01 + 1.02 ×
        // 5.0 = 5.11.
        double xNew = alignment.Offset + alignment.Gain * xOld;
        result[i] = xNew;
      }
      return result;
    }

    private static double[] GetResamplePointsForLocalModel
      (IMultiPeakPositionAlignment multiPeakAlignment, double[] x)
    {
      double[] result = new double[x.Length];
      for (int i = 0; i < x.Length; i++)
      {
        double xOld = x[i];
        VoltageKv xOldVoltage = StronglyTypedDouble<VoltageKv>.Create(xOld);
        // Each point is treated as a kV value and looked up separately, so points in different
        // ranges can use different gains and offsets.
        IRangeLimitedPeakAlignment alignment =
          multiPeakAlignment.FindAlignment(xOldVoltage);
        double xNew;
        // If any point has no matching range, the whole call throws and no partial array is
        // returned.
        if (alignment != null)
        {
          xNew = alignment.Offset + alignment.Gain * xOld;
        }
        else
        {
          //This shouldn't throw as the call to FindAlignment has already been computed once before,
          //So it should be ok to resample. If not, there's something wrong with the multipeakalignment
          //object.
          throw new ArgumentException("Computation error resampling spectra");
        }
        result[i] = xNew;
      }
      
      return result;
    }
  }
}
