using System;
using System.Collections.Generic;
using System.Linq;

namespace Welteren.Utils.Common.MathHelpers
{
    public static class DoubleEnumerableExtensions
    {
        /// <summary>
        /// Computes la correlacion.  For series of scalars Y1_i (reference) and Y2_i (spectrum).
        /// f(Y1, Y2) = 1-(sigma{i}((Y1_i - Y2_i)^2)/{sigma {i}((Y2_i-mean(Y1))^2))
        /// </summary>
        /// <param name="c1">Y1</param>
        /// <param name="c2">Y2</param>
        /// <param name="residualR2">when it returns, stores the R^2 returned by this function</param>
        /// <returns>correlation between two collections</returns>
        public static double Correlation(this IList<double> c1, IList<double> c2, out double residualR2)
        {
            if (null == c1 || null == c2)
                throw new ArgumentNullException("Cannot compute on null collection");

            // Despite the type, this is thrown for a length mismatch, not for a null.
            if (c1.Count != c2.Count)
                throw new ArgumentNullException("Collections must have the same length");

            // Empty input counts as a perfect match: R² 1 and residual 0.
            if (0 == c1.Count)
            {
                residualR2 = 0.0;
                return 1.0;
            }

            double meanOfC1 = c1.Average();

            double sumOfSquaresC1Diff = 0;
            double sumOfSquaresC1C2Diff = 0;
            for (int i = 0; i < c1.Count; i++)
            {
                double diff = c2[i] - c1[i];
                sumOfSquaresC1C2Diff += diff * diff;
                // The deviation is of c2 from c1's mean, not of c1 from its own mean.
                double ydiffSquared = c2[i] - meanOfC1;
                sumOfSquaresC1Diff += ydiffSquared * ydiffSquared;
            }

            // Identical constant series would give 0/0; they are reported as a perfect fit. If
            // only the denominator is zero, the result is infinite.
            if (sumOfSquaresC1C2Diff == 0.0 && sumOfSquaresC1Diff == 0.0)
            {
                residualR2 = 0.0;
                return 1.0;
            }
            else
            {
                residualR2 = sumOfSquaresC1C2Diff / sumOfSquaresC1Diff;
                return 1 - residualR2;
            }
        }

        /// <summary>
        /// returns the median of the given IEnumerable
        /// </summary>
        /// <param name="enumeration">Can't be empty</param>
        /// <returns>median of the given IEnumerable</returns>
        public static double Median(this IEnumerable<double> enumeration)
        {
            var list = enumeration.OrderBy(o => o).ToArray();
            var length = list.Length;
            // An empty input makes length 0, so the even branch indexes -1 and throws.
            if (length % 2 == 1)
            {
                return list[length / 2];
            }
            else
            {
                // Even count averages the two middle values: {1,2,3,4} gives 2.5.
                return (list[length / 2] + list[(length / 2) - 1]) / 2.0;
            }
        }

        public static double StandardDeviation(this IEnumerable<double> enumeration)
        {
            // The sequence is enumerated several times, so it should be a materialised collection.
            if (enumeration == null || !enumeration.Any())
                return double.NaN;

            var average = enumeration.Average();
            var sumOfSquares = 0.0;
            var count = 0;
            foreach (var d in enumeration)
            {
                var diff = d - average;
                sumOfSquares += diff * diff;
                count++;
            }

            // Divides by count (population form), not count - 1: {2,4} gives 1.
            return Math.Sqrt(sumOfSquares / count);
        }
    }
}
