/*
 * Converts between Gaussian sigma and FWHM, and scales detector peak width between energies using
 * the Mn K-alpha line at 5.894 keV as the reference. Widths follow FWHM(E) = sqrt(2.4236·(E −
 * Eref) + FWHMref²) in eV, so keV inputs are multiplied by 1000 and results divided by 1000.
 */
using System;
using Rendario.Applications.SelveLix.Report.Types;

namespace Welteren.SpectrumProcessing.Types
{
	public static class EdsDetectorResolutionTheoretical
	{
		public static readonly VoltageKv MnKaEnergy = StronglyTypedDouble<VoltageKv>.Create(5.894);
		/// <summary>
		/// 2·sqrt(2·ln 2) ≈ 2.3548, the ratio of FWHM to sigma for a Gaussian.
		/// </summary>
		private static double SCALE = 2 * Math.Sqrt(2 * Math.Log(2));

		private static double sqr(double x)
		{
			return x * x;
		}

		public static double GetFwHm(double sigma)
		{
			return SCALE * sigma;
		}

		public static double GetSigma(double fwhm)
		{
			return fwhm / SCALE;
		}

		public static VoltageKv GetDetectorResolutionFromMnFwmKv(VoltageKv desiredEnergy, VoltageKv currentMnFwhmRef)
		{
			// Example: an Mn FWHM of 0.130 keV evaluated at 1.0 keV gives sqrt(2.4236·(1000 −
			// 5894) + 130²) = sqrt(5038.9) ≈ 71 eV, which is returned as about 0.071 keV.
			return StronglyTypedDouble<VoltageKv>.Create(GetDetectorResolution(desiredEnergy.Value * 1000, currentMnFwhmRef.Value * 1000, MnKaEnergy.Value * 1000) / 1000);
		}

		public static VoltageKv GetMnFwhmFromArbitraryPeakFwhm(VoltageKv peakEnergy, VoltageKv peakFwhm)
		{
			// Uses the same formula with reference and target swapped, mapping a peak's measured
			// width back to the width expected at Mn K-alpha; a negative value under the root
			// makes Math.Sqrt return NaN.
			return StronglyTypedDouble<VoltageKv>.Create(Math.Sqrt(2.4236 * (MnKaEnergy - peakEnergy).Value * 1000 + sqr(peakFwhm.Value * 1000))  / 1000);
		}
		private static double GetDetectorResolution(double energyEv, double fwhmRefEv, double energyRefEv )
		{
			return Math.Sqrt(2.4236 * (energyEv - energyRefEv) + sqr(fwhmRefEv));
		}
	}
}
