/*
 * Declares a peak fitter. Two overloads fit one peak of a spectrum between a low and a high energy
 * and return its energy; the longer one also reports standard deviation, gain and R-squared error.
 * A third overload fits raw x and y lists into A, mu, sigma and an R-squared error.
 */
using System.Collections.Generic;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.Report.Types;

namespace Welteren.SpectrumProcessing.Types
{
	public interface IPeakFit
	{
		double MaximumRatio { get; }
		VoltageKv FitPeak(ISpectrum spectrum, VoltageKv lowRange, VoltageKv highRange);

		VoltageKv FitPeak(ISpectrum spectrum, VoltageKv lowRange, VoltageKv highRange, out VoltageKv stanardDeviation,
			out double gain, out double rSquaredError);

		void FitPeak(IList<double> x, IList<double> y, out double A, out double mu, out double sigma,
			out double r2SquarredError);
	}
}
