using Welteren.BasicTypes.EdsCalibration;

namespace Nano.Math.CurveFitting
{
    public interface ICurveFitFactory
    {
        ICurveFitModel ComputePolynomialFitToXY(double[] x, double[] y, int order);

        /// <summary>
        /// Fits y = sqrt(c0 + c1 x); null weights weigh every point equally.
        /// </summary>
        ICurveFitModel ComputeSqrtLeastSquaresFit(double[] x, double[] y, double[] weights);
    }

    public interface IRansacCurveFitFactory
    {
        ICurveFitModel ComputeRansacFitSqrt(double[] x, double[] y, int iterations, int minimumNumberOfPoints, double[] weights);
    }
}
