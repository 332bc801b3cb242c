/*
 * Fits a curve to x and y points, with weights that default to null, and exposes the inputs, the
 * predicted y values, the coefficients and three fit statistics. ComputeValue evaluates the fitted
 * curve at any x.
 */
using System.Collections.Generic;

namespace Welteren.BasicTypes.EdsCalibration
{
    public interface ICurveFitModel
    {
        string ModelDescription { get; }
        double[] Coefficients { get; }

        double[] X { get; }
        double[] Y { get; }
        double[] Ypredicted { get; }

        double ComputeValue(double x);

        double R2 { get; }
        double NormalisedMeanDeviation { get; }
        double SqrtMeanDeviation { get; }

        void StoreModelFitForPoints(IList<double> x, IList<double> y, IList<double> weights = null);
    }
}
