/*
 * An immutable record that pairs one peak energy with two Gaussian width measurements, one from
 * the element reference spectrum and one from the measured mineral spectrum. Each measurement
 * keeps the sigma, the spectrum it came from and the r2 of its fit.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.BasicTypes.EdsCalibration;

namespace Welteren.SpectrumProcessing.PeakAlignment
{
    public sealed class SinglePeakSpread
    {
        public SinglePeakSpread(VoltageKv peakEnergy, EnergyAndSpectrum reference, EnergyAndSpectrum measured)
        {
            PeakEnergy = peakEnergy;
            Reference = reference;
            Measured = measured;
        }

        public VoltageKv PeakEnergy { get; }

        public EnergyAndSpectrum Reference { get; }

        public EnergyAndSpectrum Measured { get; }

        /// <summary>
        /// Holds one side of the comparison; the curve fitting reads StandardDeviation as y and
        /// GaussianR2 as the weight.
        /// </summary>
        public sealed class EnergyAndSpectrum
        {
            public EnergyAndSpectrum(VoltageKv standardDeviation, EmsSpectrum spectrum, double gaussianFitR2)
            {
                StandardDeviation = standardDeviation;
                Spectrum = spectrum;
                GaussianR2 = gaussianFitR2;
            }

            public VoltageKv StandardDeviation { get; }

            public EmsSpectrum Spectrum { get; }

            public double GaussianR2 { get; }
        }

        /// <summary>
        /// Gives a one-line summary with the energy, then each side's sigma and r2, reference
        /// first.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}: ref sigma={1}(r^2={2}), m sigma={3}(r^2={4})", PeakEnergy, Reference.StandardDeviation, Reference.GaussianR2, Measured.StandardDeviation, Measured.GaussianR2);
        }
    }
}
