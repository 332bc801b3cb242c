using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.SpectrumProcessing.Types;

namespace Nano.Math.SpectrumAlignment
{
    /// <summary>
    /// Fits one Gaussian to the counts of a spectrum window: a parabola through the logarithm of
    /// the counts, weighted by the counts squared, gives centre, width and height.
    /// </summary>
    public class SpectrumPeakFitter : IPeakFit
    {
        /// <summary>
        /// A window edge is searched for once the counts have fallen below half the peak height.
        /// </summary>
        public double MaximumRatio => 0.5;

        public VoltageKv FitPeak(ISpectrum spectrum, VoltageKv lowRange, VoltageKv highRange)
        {
            return FitPeak(spectrum, lowRange, highRange, out _, out _, out _);
        }

        public VoltageKv FitPeak(ISpectrum spectrum, VoltageKv lowRange, VoltageKv highRange, out VoltageKv stanardDeviation,
            out double gain, out double rSquaredError)
        {
            stanardDeviation = null;
            gain = 0;
            rSquaredError = 0;
            int first = spectrum.GetNearestChannel(lowRange.Value);
            int last = spectrum.GetNearestChannel(highRange.Value);
            var x = new List<double>();
            var y = new List<double>();
            for (int channel = first; channel <= last; channel++)
            {
                x.Add(spectrum.GetChannelEnergyKv(channel));
                y.Add(spectrum.ChannelCounts[channel]);
            }

            FitPeak(x, y, out double a, out double mu, out double sigma, out double r2);
            if (double.IsNaN(mu))
            {
                return null;
            }

            stanardDeviation = StronglyTypedDouble<VoltageKv>.Create(sigma);
            gain = a;
            rSquaredError = r2;
            return StronglyTypedDouble<VoltageKv>.Create(mu);
        }

        /// <summary>
        /// Gives NaN for all four values when fewer than three counts are positive or the counts
        /// do not curve down like a peak.
        /// </summary>
        public void FitPeak(IList<double> x, IList<double> y, out double A, out double mu, out double sigma,
            out double r2SquarredError)
        {
            A = mu = sigma = r2SquarredError = double.NaN;
            var points = x.Zip(y, (xi, yi) => new { X = xi, Y = yi }).Where(p => p.Y > 0).ToList();
            if (points.Count < 3)
            {
                return;
            }

            double x0 = points.Average(p => p.X);
            double s0 = 0, s1 = 0, s2 = 0, s3 = 0, s4 = 0, t0 = 0, t1 = 0, t2 = 0;
            foreach (var p in points)
            {
                double w = p.Y * p.Y, d = p.X - x0, l = System.Math.Log(p.Y);
                s0 += w; s1 += w * d; s2 += w * d * d; s3 += w * d * d * d; s4 += w * d * d * d * d;
                t0 += w * l; t1 += w * d * l; t2 += w * d * d * l;
            }

            var c = MathNet.Numerics.LinearAlgebra.Matrix<double>.Build.DenseOfArray(new[,] { { s0, s1, s2 }, { s1, s2, s3 }, { s2, s3, s4 } })
                .Solve(MathNet.Numerics.LinearAlgebra.Vector<double>.Build.Dense(new[] { t0, t1, t2 }));
            if (!(c[2] < 0))
            {
                return;
            }

            sigma = System.Math.Sqrt(-1 / (2 * c[2]));
            mu = x0 - c[1] / (2 * c[2]);
            A = System.Math.Exp(c[0] - c[1] * c[1] / (4 * c[2]));
            double mean = y.Average(), residual = 0, total = 0;
            for (int i = 0; i < x.Count; i++)
            {
                double e = y[i] - Gaussian.Gaussian.Value(x[i], A, mu, sigma);
                residual += e * e;
                total += (y[i] - mean) * (y[i] - mean);
            }

            r2SquarredError = total > 0 ? 1 - residual / total : 0;
        }
    }
}
