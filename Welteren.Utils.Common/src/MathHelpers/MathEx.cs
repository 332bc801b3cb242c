using System;
using System.Collections.Generic;
using System.Linq;

namespace Welteren.Utils.Common.MathHelpers
{
    /// <summary>
    /// Performs some common math-related functions that are not in .NET Framework. 
    /// One could make a compelling argument that math-related extensions for .NET classes
    /// should be roped into a so-called framework-extensions library.
    /// </summary>
    public static class MathEx
    {
        /// <summary>
        /// Determined by tweaking limits.h CHAR_BIT
        /// </summary>
        private const int CHAR_BIT = 8;  /* number of bits in a char */

        /// <summary>
        /// int has size 4 bytes (32 bits), right-shift by 31 in two's complement
        /// indicates a sign, and most of which is propagated into the sign bit.
        /// </summary>
        private const int BitShift = 4 * CHAR_BIT - 1;

        /// <summary>
        /// Returns the smallest power of 2 that is greater than or equal to x.
        /// Returns 0 when x is not positive.
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static long NextPowerOf2(double x)
        {
            if (x <= 0.0)
                return 0;

            if (x < 1.0)
                return 1;

            // Example: 5 gives log2 about 2.32, ceiling 3, result 8. Exact powers can gain an
            // extra doubling if the log ratio lands just above the integer; that doubling is undone.
            long result = (long)Math.Pow(2, Math.Ceiling(Math.Log(x) / Math.Log(2)));
            return result / 2 >= x ? result / 2 : result;
        }

        /// <summary>
        /// No additional CPU control flow operations are needed for this . . .
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static int Max(int x, int y)
        {
            int rawResultOfSubtraction = x - y;

            // An arithmetic shift by 31 makes the mask all ones when x < y and zero otherwise, so
            // the result is x - (x - y) = y or just x. Correct only when x - y does not overflow
            // int.
            return x - (rawResultOfSubtraction & (rawResultOfSubtraction >> BitShift));
        }

        /// <summary>
        /// Again, No conditional control flow interrupts this operation . . . 
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static int Min(int x, int y)
        {
            int rawResultOfSubtraction = x - y;

            // Same mask: when x < y this gives y + (x - y) = x, otherwise y. It needs the same
            // no-overflow condition.
            return y + (rawResultOfSubtraction & (rawResultOfSubtraction >> BitShift));
        }

        public static float Clamp(float value, float min, float max)
        {
            // If min > max the result is min.
            return Math.Max(Math.Min(value, max), min);
        }

        public static double Clamp(double value, double min, double max)
        {
            return Math.Max(Math.Min(value, max), min);
        }

        /// <summary>
        /// Performs a rounding operation on the given value - returns a string to accommodate
        /// the possibility of a null value (shows up as "unknown").
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string RoundToString(double? value, int decimals = 0)
        {
            if (null == value)
                return "(unknown)";
            else
                return Math.Round(value.Value, decimals).ToString();
        }

        /// <summary>
        /// Tweaked to operate on enumerable objects
        /// </summary>
        public static double FitLeastSquares(IEnumerable<long> reference, int referenceStart, IEnumerable<long> dataToFit, int dataToFitStart, int count)
        {
            // Both sequences are copied to double arrays first; the start indexes and count then
            // apply to those arrays.
            return FitLeastSquares(reference.Select(o => (double)o).ToArray(), referenceStart, dataToFit.Select(o => (double)o).ToArray(), dataToFitStart, count);
        }

        /* find the optimal value of dy0 to minimize the sum of the squares of the residuals
        1) define dy0fit: a un-weighted least squares fit formured calculated as a function 
        of the parameters dy0, b and c
        dy0fit = sum((dy0*(b*ygood_ref + c)-yreadings_Ref)^2)
        dy0fit is minimized when d(dy0fit)/d(dy0) = 0. From the function given above
        d(dy0)/d(dy0) = 2*(b*sum(ygood_ref^2))*dy0 - 2*b*sum(yreadings_Ref*ygood_ref) 
        + 2*c*sum(ygood_ref*yreadings_Ref);	
        setting d(dy0fit)/d(dy0) = 0 we need:
        (b*sum(ygood_ref^2))*dy0 - b*sum(yreadings_Ref*ygood_ref) 
        + c*sum(ygood_ref*yreadings_Ref) = 0;
        Because we only wish to solve for dy0, and nothing else in the LHS of the equation above
        must depend on ygood_ref or yreadings_Ref, 
        we need to set 
        b*sum(yreadings_Ref*ygood_ref)=1
        c*sum(ygood_ref*yreadings_Ref)=0
        which means c=0. Substituting back into the above get's you:
        (b*sum(ygood_ref^2))*dy0 - b*sum(yreadings_Ref*ygood_ref) = 0;
        from which we can solve for dy0 giving the following equation:
        dy0 = sum(yreadings_Ref*ygood_ref)/((b*sum(ygood_ref^2))*dy0)
        */
        public static double FitLeastSquares(IList<double> reference, int referenceStart, IList<double> dataToFit, int dataToFitStart, int count)
        {
            // Expands the contiguous windows into index lists: start 3, count 2 gives indexes 3
            // and 4.
            if (count <= 0)
                throw new ArgumentOutOfRangeException("count", "The count must be positive");

            return FitLeastSquaresSparse(reference, Enumerable.Range(referenceStart, count).ToList(), dataToFit, Enumerable.Range(dataToFitStart, count).ToList());
        }

        /// <summary>
        /// Same as Fit Least Squares, but with different indexes being used for the reference and the data to fit.
        /// </summary>
        public static double FitLeastSquaresSparse(IList<double> reference, IList<int> referenceIndexes, IList<double> dataToFit, IList<int> dataToFitIndexes)
        {
            if (referenceIndexes == null || dataToFitIndexes == null)
                throw new ArgumentOutOfRangeException("The indexes cannot be null");
            if (referenceIndexes.Count != dataToFitIndexes.Count)
                throw new ArgumentOutOfRangeException("The indexes must be the same length");

            double numerator = 0.0;
            double denominator = 0.0;
            for (int i = 0; i < referenceIndexes.Count; i++)
            {
                int dataToFitIndex = dataToFitIndexes[i];
                int referenceIndex = referenceIndexes[i];
                numerator += dataToFit[dataToFitIndex] * reference[referenceIndex];
                denominator += reference[referenceIndex] * reference[referenceIndex];
            }
            if (0.0 == denominator)
                return double.NaN;

            // Scale k = Σ(d·r)/Σ(r²), which minimises Σ(d - k·r)²; example r = {1,2}, d = {2,4}
            // gives 10/5 = 2. An all-zero reference gives NaN.
            return numerator / denominator;
        }

        public static double Max(params double[] values)
        {
            // Throws on an empty array, as Enumerable.Max does.
            return values.Max();
        }
    }
}
