/*
 * Builds ascending lists of histogram bin edges between a minimum and maximum. The edges are
 * either evenly spaced, or evenly spaced in log space with base 2, 10 or four times the square
 * root of 2. CreateBins checks the range and length, then dispatches on the spacing. The three log
 * modes share one routine and differ only in the log and power functions passed to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Welteren.Utils.Common.Collections
{
    public static class ArrayFactory
    {
        /// <summary>
        /// This represents Four times square root of 2
        /// </summary>
        private static readonly double FourSqrt2 = 4 * Math.Sqrt(2);

        public enum HistogramBinSpacing
        {
            /// <summary>
            /// Equally spaced histogram bins
            /// </summary>
            Linear,
            /// <summary>
            /// Powers of 2
            /// </summary>
            Log2,
            /// <summary>
            /// Powers of 10
            /// </summary>
            Log10,
            /// <summary>
            /// Powers of 4sqrt2
            /// </summary>
            FourSqrt2
        }

        public static IList<double> CreateBins(double min, double max, int length, HistogramBinSpacing spacing)
        {
            if (min > max)
            {
                throw new ArgumentOutOfRangeException($"Minimum ({min}) must be less than maximum ({max})");
            }
            // Equal bounds return a single edge before the length is checked, so length is ignored
            // in that case.
            if (min == max)
            {
                return new[] { min };
            }

            if (length <= 0)
            {
                throw new ArgumentOutOfRangeException($"Need to have 1 or more for length");
            }

            switch (spacing)
            {
                case HistogramBinSpacing.Linear:
                    return CreateLinear(min, max, length);
                case HistogramBinSpacing.Log2:
                    return CreateLog2(min, max, length);
                case HistogramBinSpacing.Log10:
                    return CreateLog10(min, max, length);
                case HistogramBinSpacing.FourSqrt2:
                    return Create4Sqrt2(min, max, length);
                default:
                    throw new NotImplementedException($"Don't know how to create that type");
            }
        }

        private static IList<double> CreateLogSpacedImpl(double min, double max, int length, Func<double, double> LogFunction, Func<double, double> PowFunction)
        {
            // A zero minimum is nudged to 0.01 because the log of zero is negative infinity;
            // negative limits still throw below.
            if (min == 0)
            {
                min = 0.01;
            }
            if (min <= 0 || max <= 0)
            {
                throw new ArgumentOutOfRangeException($"Cannot create a range with negative limits with log spacing");
            }

            var minLog = LogFunction(min);
            var maxLog = LogFunction(max);
            var range = (maxLog - minLog);
            var step = range / length;
            var ret = new List<double>(length);
            // Steps from minLog up to and including maxLog, so exact steps yield length + 1 edges:
            // Log10 with min 1, max 1000 and length 3 gives step 1 and edges 1, 10, 100, 1000.
            for (double x = minLog; x <= maxLog; x += step)
            {
                ret.Add(PowFunction(x));
            }
            return ret;
        }

        private static IList<double> CreateLog10(double min, double max, int length)
        {
            return CreateLogSpacedImpl(min, max, length, Math.Log10, (e) => Math.Pow(10, e));
        }

        private static IList<double> CreateLog2(double min, double max, int length)
        {
            // Base-2 log through change of base, ln(d) / ln(2).
            return CreateLogSpacedImpl(min, max, length, (d) => Math.Log(d) / Math.Log(2), (e) => Math.Pow(2, e));
        }

        private static IList<double> Create4Sqrt2(double min, double max, int length)
        {
            return CreateLogSpacedImpl(min, max, length, (d) => Math.Log(d) / Math.Log(FourSqrt2), (e) => Math.Pow(FourSqrt2, e));
        }

        private static IList<double> CreateLinear(double min, double max, int length)
        {
            // Edge n is min plus n/length of the span, so max itself is never included: min 0, max
            // 10, length 5 gives 0, 2, 4, 6, 8.
            return Enumerable.Range(0, length).Select(n => (double)(n)/length*(max - min) + min).ToList();
        }
    }
}
