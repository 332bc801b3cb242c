/*
 * Changes a histogram to a new bin width in three stages. First it merges adjacent pairs of bins
 * once for each power of two in the ratio of new to old width. Then it linearly interpolates for
 * any remaining ratio that is not a power of two. Finally it pads with zeros or truncates to the
 * requested length. The int overload converts to double and rounds the results.
 */
using System;
using System.Linq;

namespace Welteren.Utils.Common.QSUtils
{
    #region Histogram Resampling

    public class HistogramResample
    {
        private HistogramResample()
        {
        }

        public static double[] ResampleHistogram(double[] originalHistogram, double binSize, double newBinSize,
            int finalHistogramLength)
        {
            if (originalHistogram == null)
                return null;

            var length = originalHistogram.Length;

            var workingHist = new double[length];

            Array.Copy(originalHistogram, workingHist, length);

            // steps is log2 of the width ratio, rounded. For 1 → 4 it is 2, and for 1 → 3 it is
            // also 2 (log2 3 ≈ 1.58), which overshoots to width 4 for interpolation to correct.
            // When the new width is smaller, steps is zero or negative and no merging happens.
            var steps = (int) Math.Round(Math.Log(newBinSize / binSize) / Math.Log(2));

            for (var i = 0; i < steps; i++)
            {
                var temp = new double[(int) Math.Ceiling(length / 2.0)];
                Array.Clear(temp, 0, temp.Length);
                // Bins 2k and 2k+1 are summed into bin k, so the total is preserved, and with an
                // odd length the last bin stands alone.
                for (var j = 0; j < workingHist.Length; j++)
                    temp[j / 2] += workingHist[j];

                workingHist = temp;

                binSize *= 2;
                length = workingHist.Length;
            }

            if (binSize != newBinSize)
            {
                // From width 4 to width 3 the length becomes round(4/3 × n). Output bin i samples
                // position i × 0.75 in the working bins.
                var resized = new double[(int) Math.Round((binSize / newBinSize) * workingHist.Length)];

                for (var i = 0; i < resized.Length; i++)
                {
                    var current = i * (newBinSize / binSize);

                    var left = (int) Math.Floor(current);
                    var right = (int) Math.Ceiling(current);

                    // A whole-number position would make left equal right and the divisor zero, so
                    // right is moved up, which gives t = 0.
                    if (left == right)
                        right++;

                    var t = (current - left) / (right - left);

                    // Positions outside the working bins read as 0.
                    var xi1 = left >= workingHist.Length || left < 0 ? 0 : workingHist[left];
                    var xi2 = right >= workingHist.Length || right < 0 ? 0 : workingHist[right];

                    var ans = ((xi2 - xi1) * t) + xi1;

                    // Scaling by the width ratio keeps the total count roughly the same as the
                    // bins narrow.
                    resized[i] = ans * (newBinSize / binSize);
                }

                workingHist = resized;
            }

            // Shorter results are padded with zeros, and longer ones lose their upper bins.
            if (workingHist.Length < finalHistogramLength)
            {
                var temp = new double[finalHistogramLength];
                Array.Copy(workingHist, temp, workingHist.Length);
                workingHist = temp;
            }
            else if (workingHist.Length > finalHistogramLength)
            {
                var temp = new double[finalHistogramLength];
                Array.Copy(workingHist, temp, finalHistogramLength);
                workingHist = temp;
            }

            return workingHist;
        }

        public static int[] ResampleHistogram(int[] originalHistogram, double binSize, double newBinSize,
            int finalHistogramLength)
        {
            return ResampleHistogram((from i in originalHistogram select (double) i).ToArray(), binSize, newBinSize, finalHistogramLength)
                .Select(a => (int) Math.Round(a)).ToArray();
        }
    }

    #endregion
}
