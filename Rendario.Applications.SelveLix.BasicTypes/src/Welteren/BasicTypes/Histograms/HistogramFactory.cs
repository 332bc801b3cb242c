/*
 * Creates HistogramNonLinear instances from bin edges produced either by ArrayFactory with a
 * chosen spacing or by an MLA sieve-size series.
 */
using Welteren.Utils.Common.Collections;
using System.Linq;
using Welteren.Utils.Common.Geometry;

namespace Welteren.BasicTypes.Histograms
{
    public static class HistogramFactory
    {
        /// <summary>
        /// Edges come from ArrayFactory.CreateBins with Log10 spacing.
        /// </summary>
        public static HistogramNonLinear CreateLog10Spaced(double minValue, double maxValue, int numBins)
        {
            return CreateNonLinearlySpacedBinHistogram(minValue, maxValue, numBins, ArrayFactory.HistogramBinSpacing.Log10);
        }

        /// <summary>
        /// Edges are the sieve sizes SieveSizes selects for the given range and method, which may
        /// begin with 0 and end past maxValue.
        /// </summary>
        public static HistogramNonLinear CreateMlaSieveSpaced(double minValue, double maxValue, MLA.SieveSizes.CalculationMethod method)
        {
            var sieveSizes = new MLA.SieveSizes(method, minValue, maxValue);
            return new HistogramNonLinear(sieveSizes.Bins.ToArray());
        }

        /// <summary>
        /// Spacing defaults to linear when not given.
        /// </summary>
        public static HistogramNonLinear CreateNonLinearlySpacedBinHistogram(double minValue, double maxValue, int numBins, ArrayFactory.HistogramBinSpacing binSpacing = ArrayFactory.HistogramBinSpacing.Linear)
        {
            return new HistogramNonLinear(ArrayFactory.CreateBins(minValue, maxValue, numBins, binSpacing).ToArray());
        }
    }
}
