using System.Linq;
using Welteren.BasicTypes.EdsCalibration;

namespace Nano.Math.CurveFitting
{
    public class CurveFitFactory : ICurveFitFactory
    {
        public ICurveFitModel ComputePolynomialFitToXY(double[] x, double[] y, int order)
        {
            var model = new PolynomialCurveFit(order);
            model.StoreModelFitForPoints(x, y);
            return model;
        }

        public ICurveFitModel ComputeSqrtLeastSquaresFit(double[] x, double[] y, double[] weights)
        {
            var model = new SqrtCurveFit();
            model.StoreModelFitForPoints(x, y, weights);
            return model;
        }

        /// <summary>
        /// Rebuilds a stored model from its description and coefficients; null for an unknown description.
        /// </summary>
        public static ICurveFitModel CreateModel(string modelDescription, double[] coefficients, double[] x, double[] y)
        {
            CurveFitModelBase model;
            // ComputeValue reads Coefficients[0] and [1], so a sqrt model needs at least two
            // coefficients.
            if (modelDescription == SqrtCurveFit.Description)
            {
                model = new SqrtCurveFit();
            }
            else if (modelDescription == PolynomialCurveFit.Description && coefficients != null && coefficients.Length > 0)
            {
                // The order is one less than the coefficient count; three coefficients give a
                // quadratic.
                model = new PolynomialCurveFit(coefficients.Length - 1);
            }
            else
            {
                return null;
            }

            // Null x or y become empty arrays, and the fit statistics then stay at 0.
            model.SetModel(coefficients, x, y);
            return model;
        }
    }

    public class RansacCurveFitFactory : IRansacCurveFitFactory
    {
        public RansacCurveFitFactory(ICurveFitFactory curveFitFactory)
        {
            CurveFitFactory = curveFitFactory;
        }

        public ICurveFitFactory CurveFitFactory { get; }

        /// <summary>
        /// Tries random subsets of minimumNumberOfPoints points and keeps the fit whose own points
        /// agree with it best (least weighted mean squared residual), so outliers are left out.
        /// The random sequence is fixed, so the same data gives the same model.
        /// </summary>
        public ICurveFitModel ComputeRansacFitSqrt(double[] x, double[] y, int iterations, int minimumNumberOfPoints, double[] weights)
        {
            int n = x.Length;
            // At least 2 points but never more than there are. For example, 10 points with a
            // minimum of 3 use 3, and a single point uses 1.
            int m = System.Math.Min(n, System.Math.Max(2, minimumNumberOfPoints));
            var w = weights ?? Enumerable.Repeat(1.0, n).ToArray();
            var random = new System.Random(0);
            ICurveFitModel best = null;
            double bestError = double.MaxValue;
            var indices = Enumerable.Range(0, n).ToArray();
            // At least one iteration runs even when iterations is 0 or negative.
            for (int iteration = 0; iteration < System.Math.Max(1, iterations); iteration++)
            {
                // The first subset is the first m points. Later ones shuffle by random keys and
                // are then put back in ascending index order.
                var subset = iteration == 0 ? indices.Take(m).ToArray() : indices.OrderBy(i => random.Next()).Take(m).OrderBy(i => i).ToArray();
                var model = CurveFitFactory.ComputeSqrtLeastSquaresFit(subset.Select(i => x[i]).ToArray(), subset.Select(i => y[i]).ToArray(), subset.Select(i => w[i]).ToArray());
                // The error is measured only on the subset. If its weights sum to 0, the error is
                // NaN, which never compares lower, so that subset is never kept.
                double error = subset.Sum(i => w[i] * System.Math.Pow(y[i] - model.ComputeValue(x[i]), 2)) / subset.Sum(i => w[i]);
                // Strictly lower, so on a tie the earlier subset wins.
                if (error < bestError)
                {
                    bestError = error;
                    best = model;
                }
            }

            return best;
        }
    }
}
