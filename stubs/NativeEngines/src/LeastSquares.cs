// Part of the native-engine stand-ins: the non-negative least-squares fit both analysis engines use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NativeEngines
{
    internal static class LeastSquares
    {
        /// <summary>
        /// Least squares with every amount kept at zero or above, over the channels from first on: columns that come
        /// out negative are dropped and the rest refitted. A column shorter than the target counts as 0 beyond its end;
        /// a system whose pivot falls below singularBelow has no solution (NaN), which drops a column too.
        /// </summary>
        public static double[] NonNegative(List<double[]> columns, double[] target, int first, double singularBelow)
        {
            var active = Enumerable.Range(0, columns.Count).ToList();
            var result = new double[columns.Count];
            while (active.Count > 0)
            {
                int n = active.Count;
                var ata = new double[n, n];
                var atb = new double[n];
                for (int i = first; i < target.Length; i++)
                {
                    for (int r = 0; r < n; r++)
                    {
                        double vr = Value(columns[active[r]], i);
                        atb[r] += vr * target[i];
                        for (int c = 0; c < n; c++)
                            ata[r, c] += vr * Value(columns[active[c]], i);
                    }
                }
                var x = Solve(ata, atb, singularBelow);
                int negative = Array.FindIndex(x, v => v < 0 || double.IsNaN(v));
                if (negative < 0)
                {
                    for (int r = 0; r < n; r++) result[active[r]] = x[r];
                    return result;
                }
                active.RemoveAt(negative);
            }
            return result;
        }

        private static double Value(double[] column, int i) => i < column.Length ? column[i] : 0;

        /// <summary>Gauss-Jordan elimination with partial pivoting.</summary>
        private static double[] Solve(double[,] a, double[] b, double singularBelow)
        {
            int n = b.Length;
            var m = (double[,])a.Clone();
            var x = (double[])b.Clone();
            for (int col = 0; col < n; col++)
            {
                int pivot = col;
                for (int r = col + 1; r < n; r++)
                    if (Math.Abs(m[r, col]) > Math.Abs(m[pivot, col])) pivot = r;
                if (Math.Abs(m[pivot, col]) < singularBelow) return Enumerable.Repeat(double.NaN, n).ToArray();
                for (int c = 0; c < n; c++) { var t = m[col, c]; m[col, c] = m[pivot, c]; m[pivot, c] = t; }
                { var t = x[col]; x[col] = x[pivot]; x[pivot] = t; }
                for (int r = 0; r < n; r++)
                {
                    if (r == col) continue;
                    double f = m[r, col] / m[col, col];
                    for (int c = col; c < n; c++) m[r, c] -= f * m[col, c];
                    x[r] -= f * x[col];
                }
            }
            for (int r = 0; r < n; r++) x[r] /= m[r, r];
            return x;
        }
    }
}
