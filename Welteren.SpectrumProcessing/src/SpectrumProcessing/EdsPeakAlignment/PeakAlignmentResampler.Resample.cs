using System;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes;

namespace SpectrumProcessing.EdsPeakAlignment
{
  public partial class PeakAlignmentResampler
  {
    /// <summary>
    /// Each channel takes the counts found at the energy the alignment maps its own energy to,
    /// interpolated linearly between the two neighbouring channels and rounded to whole counts;
    /// energies outside the spectrum read as zero. The energy calibration is kept.
    /// </summary>
    private static ISpectrum ResampleSpectrumWithEnergyAlignment<TAlignment>(TAlignment alignment,
      Func<TAlignment, double[], double[]> getResamplePoints, ISpectrum spectrum)
    {
      int n = spectrum.NumChannels;
      double[] x = Enumerable.Range(0, n).Select(c => spectrum.GetChannelEnergyKv(c)).ToArray();
      double[] xNew = getResamplePoints(alignment, x);
      var counts = new long[n];
      for (int i = 0; i < n; i++)
      {
        double channel = xNew[i] / spectrum.EnergyPerChannelKeV + spectrum.ZeroPeakChannelOffset;
        int below = (int)Math.Floor(channel);
        double fraction = channel - below;
        double value = 0;
        if (below >= 0 && below < n)
          value += (1 - fraction) * spectrum.ChannelCounts[below];
        if (below + 1 >= 0 && below + 1 < n)
          value += fraction * spectrum.ChannelCounts[below + 1];
        counts[i] = (long)Math.Round(value);
      }

      return new Spectrum(counts, spectrum.BeamKeV, spectrum.EnergyPerChannelKeV, spectrum.MnFWHMKv,
        spectrum.ZeroPeakChannelOffset, spectrum.LiveTime, spectrum.RealTime, spectrum.ZeroPeakEnergyOffsetKeV.GetValueOrDefault());
    }
  }
}
