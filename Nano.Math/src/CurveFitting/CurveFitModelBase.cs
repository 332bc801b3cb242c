using System.Collections.Generic;
using System.Linq;
using MathNet.Numerics.LinearAlgebra;
using Welteren.BasicTypes.EdsCalibration;

namespace Nano.Math.CurveFitting
{
    public abstract class CurveFitModelBase : ICurveFitModel
    {
        public abstract string ModelDescription { get; }
        public double[] Coefficients { get; protected set; }
        public double[] X { get; private set; }
        public double[] Y { get; private set; }
        public double[] Ypredicted { get; private set; }
        public double R2 { get; private set; }
        public double NormalisedMeanDeviation { get; private set; }
        public double SqrtMeanDeviation { get; private set; }

        public abstract double ComputeValue(double x);

        public abstract void StoreModelFitForPoints(IList<double> x, IList<double> y, IList<double> weights = null);

        internal void SetModel(double[] coefficients, IList<double> x, IList<double> y)
        {
            Coefficients = coefficients;
            X = x?.ToArray() ?? new double[0];
            Y = y?.ToArray() ?? new double[0];
            // Coefficients must be assigned first because ComputeValue reads them. Predictions are
            // made even when Y is empty.
            Ypredicted = X.Select(ComputeValue).ToArray();
            if (Y.Length == 0)
            {
                return;
            }

            double mean = Y.Average();
            double residual = 0, total = 0, absolute = 0;
            // Each Y[i] is paired with Ypredicted[i], so X needs at least as many entries as Y.
            for (int i = 0; i < Y.Length; i++)
            {
                residual += (Y[i] - Ypredicted[i]) * (Y[i] - Ypredicted[i]);
                total += (Y[i] - mean) * (Y[i] - mean);
                absolute += System.Math.Abs(Y[i] - Ypredicted[i]);
            }

            // If all Y are equal, R2 is 1 only for an exact fit and 0 otherwise.
            R2 = total > 0 ? 1 - residual / total : (residual == 0 ? 1 : 0);
            // For Y (2, 4) predicted as (3, 3): the absolute sum 2 over 2 points is 1, divided by
            // mean 3 gives 0.333. A zero mean gives 0.
            NormalisedMeanDeviation = mean != 0 ? absolute / Y.Length / mean : 0;
            // Root mean squared residual; for the same example, sqrt(2 / 2) = 1.
            SqrtMeanDeviation = System.Math.Sqrt(residual / Y.Length);
        }

        /// <summary>
        /// Weighted linear least squares: the coefficients c minimising sum w (design c - target)^2.
        /// </summary>
        protected static double[] SolveWeightedLeastSquares(double[][] design, IList<double> target, IList<double> weights)
        {
            var a = Matrix<double>.Build.DenseOfRowArrays(design);
            var b = Vector<double>.Build.DenseOfEnumerable(target);
            if (weights != null)
            {
                // Scaling each row and target by sqrt(w) makes the squared residual of that row
                // count w times.
                var sqrtW = Vector<double>.Build.DenseOfEnumerable(weights.Select(System.Math.Sqrt));
                a = Matrix<double>.Build.DenseOfRowVectors(a.EnumerateRows().Select((row, i) => row * sqrtW[i]));
                b = b.PointwiseMultiply(sqrtW);
            }

            // QR gives the least-squares solution, which needs at least as many points as
            // coefficients.
            return a.QR().Solve(b).ToArray();
        }
    }

    /// <summary>
    /// y = c0 + c1 x + ... + cn x^n.
    /// </summary>
    public class PolynomialCurveFit : CurveFitModelBase
    {
        public const string Description = "PolynomialCurveFit";

        public PolynomialCurveFit(int order)
        {
            Order = order;
        }

        public int Order { get; }

        public override string ModelDescription => Description;

        public override double ComputeValue(double x)
        {
            double result = 0;
            // Horner's scheme: for c (1, 2, 3) and x 2, it goes 3, then 8, then 17.
            for (int i = Coefficients.Length - 1; i >= 0; i--)
            {
                result = result * x + Coefficients[i];
            }

            return result;
        }

        public override void StoreModelFitForPoints(IList<double> x, IList<double> y, IList<double> weights = null)
        {
            // Each row is (1, x, x^2, ..., x^Order), so a fit of order n needs at least n + 1
            // points.
            var design = x.Select(xi => Enumerable.Range(0, Order + 1).Select(p => System.Math.Pow(xi, p)).ToArray()).ToArray();
            SetModel(SolveWeightedLeastSquares(design, y, weights), x, y);
        }
    }

    /// <summary>
    /// y = sqrt(c0 + c1 x), the shape of a detector's peak width against energy; fitted as a
    /// straight line through y squared.
    /// </summary>
    public class SqrtCurveFit : CurveFitModelBase
    {
        public const string Description = "SqrtCurveFit";

        public override string ModelDescription => Description;

        public override double ComputeValue(double x)
        {
            // A negative radicand is clamped to 0 so the square root is never NaN.
            return System.Math.Sqrt(System.Math.Max(0, Coefficients[0] + Coefficients[1] * x));
        }

        public override void StoreModelFitForPoints(IList<double> x, IList<double> y, IList<double> weights = null)
        {
            var design = x.Select(xi => new[] { 1.0, xi }).ToArray();
            // The weights act on residuals of y squared, while SetModel scores the fit against the
            // original y.
            SetModel(SolveWeightedLeastSquares(design, y.Select(yi => yi * yi).ToList(), weights), x, y);
        }
    }
}
