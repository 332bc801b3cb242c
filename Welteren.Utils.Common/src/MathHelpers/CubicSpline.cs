using System;

namespace Welteren.Utils.Common.MathHelpers
{
    /// <summary>
    /// Given tabulated pairs (X_i, Y_i) with x increasing, this method can supply y(x)
    /// through cubic interpolation. The idea here is that this class is a "function-ized
    /// list," so you pass in x-es this method spits out y-s. After the constructor is called,
    /// you should have no outstanding references to the input arrays.
    /// </summary>
    public sealed class CubicSpline
    {
        private readonly double[] _x;
        private readonly double[] _y;
        private readonly double[] _y2;
        private readonly int _n;

        public CubicSpline(double[] x, double[] y)
        {
            if (x == null || y == null)
                throw new ArgumentNullException();

            if (x.Length != y.Length)
            {
                throw new ArgumentException(
                    string.Format(
                        "X and Y parameters must have the same length (was {0} vs {1})",
                        x.Length,
                        y.Length),
                    "y");
            }

            // The arrays are kept by reference, not copied; changing them afterwards makes the
            // interpolation inconsistent with _y2.
            _x = x;
            _y = y;
            _n = x.Length;
            // Second derivatives are computed once here; each lookup then only searches and
            // evaluates.
            _y2 = ComputeSplineStuff(_x, _y);
        }

        /// <summary>
        /// It's said this code is from Numerical Recipes.
        /// </summary>
        private static double[] ComputeSplineStuff(double[] x, double[] y)
        {
            int n = x.Length;
            var y2 = new double[n];
            var u = new double[n-1];

            // Zero second derivative at both ends gives a natural spline. At least two points are
            // needed: a single point makes u length 0, so this line throws.
            y2[0] = u[0] = 0; 
            for (int i = 1; i < n - 1; i++)
            { 
                // Forward sweep of the tridiagonal solve; x must be strictly increasing, or these
                // divisions hit zero.
                double sig = (x[i]-x[i-1])/(x[i+1]-x[i-1]);
                double p = sig*y2[i-1]+2.0;
                y2[i] = (sig-1.0)/p;
                u[i] = (y[i+1]-y[i])/(x[i+1]-x[i]) - (y[i]-y[i-1])/(x[i]-x[i-1]);
                u[i] = (6.0*u[i]/(x[i+1]-x[i-1])-sig*u[i-1])/p;
            }

            y2[n-1] = 0;
            // Back-substitution fills y2 from the right, using the zero end value set above.
            for (int k = n-2; k >= 0; k--)
                y2[k] = y2[k]*y2[k+1]+u[k];

            return y2;
        }

        /// <summary>
        /// This is where the cubic interpolation aspect comes into play
        /// </summary>
        public double this[double z]
        {
            get
            {
                int klo = 0;
                int khi = _n - 1;
                // Bisection finds the bracketing interval in O(log n); z outside the range
                // extrapolates from the first or last interval.
                while (khi - klo > 1)
                {
                    int k = (khi + klo) >> 1;
                    if (_x[k] > z)
                        khi = k;
                    else
                        klo = k;
                }

                var h = _x[khi] - _x[klo];
                var a = (_x[khi] - z) / h;
                var b = (z - _x[klo]) / h;
                // a + b = 1, so at z = _x[klo] this gives _y[klo] exactly and the cubic terms
                // vanish.
                return a * _y[klo] + b * _y[khi] + ((a * a * a - a) * _y2[klo] + (b * b * b - b) * _y2[khi]) * (h * h) / 6.0;
            }
        }
    }
}
