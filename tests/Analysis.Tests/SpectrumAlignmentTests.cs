/*
 * Builds synthetic EDS spectra with Gaussian peaks at the elements' K lines. It then checks that
 * element reference spectra are aligned to mineral standards measured with a known energy
 * distortion. The minerals are made with gain 0.99 and offset 0.01 keV, the element references
 * with gain 1 and offset 0, so the fitted calibration must undo the distortion. The calibration is
 * then saved through EdsCalibrationPersistence, and its rows and the refusal of a repeated save
 * are checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Nano.Math.CurveFitting;
using Nano.Math.SpectrumAlignment;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Report.Types;
using SpectrumProcessing.EdsPeakAlignment;
using Welteren.Report.Types.StronglyTypedInteger;
using Welteren.SpectrumProcessing.PeakAlignment;
using Welteren.SpectrumProcessing.Types;
using Welteren.Utils.Common.QSUtils;
using Welteren.BasicTypes.Models.EdsCalibration;
using Welteren.SpectrumProcessing;
using Xunit;

namespace Analysis.Tests
{
    public class SpectrumAlignmentTests
    {
        /// <summary>
        /// Over the 2048 channels of Synthetic this spans 0 to 20.47 keV.
        /// </summary>
        private const double KeVPerChannel = 0.01;

        /// <summary>
        /// Gaussian peaks at the elements' K lines, each as wide as the detector resolution at its
        /// energy, on a flat background; a measured energy is true energy x gain + offset.
        /// </summary>
        internal static EmsSpectrum Synthetic(string name, double mnFwhm, double gain, double offset, params (int Z, double Height)[] lines)
        {
            var counts = new long[2048];
            for (int channel = 0; channel < counts.Length; channel++)
            {
                // Every channel starts from a flat background of 2 counts before the peaks are
                // added.
                double energy = channel * KeVPerChannel, value = 2;
                foreach (var (z, height) in lines)
                {
                    // The K-line energy comes in eV and is divided by 1000 to give keV.
                    double trueEnergy = QSPeriodicTable.GetElement(z).Energy.GetEnergies(QSElement.XrayEnergy.ElementLine.K).DefaultValue / 1000.0;
                    // Width is taken at the true energy, so gain and offset move a peak without
                    // changing its width.
                    double fwhm = EdsDetectorResolutionTheoretical.GetDetectorResolutionFromMnFwmKv(VoltageKv.Create(trueEnergy), VoltageKv.Create(mnFwhm)).Value;
                    value += Nano.Math.Gaussian.Gaussian.Value(energy, height, trueEnergy * gain + offset, EdsDetectorResolutionTheoretical.GetSigma(fwhm));
                }

                // Rounded to whole counts for the long array.
                counts[channel] = (long)Math.Round(value);
            }

            return new EmsSpectrum(counts, 0, KeVPerChannel, 20, 10, 10, null, name, mnFwhm, 0);
        }

        private static MineralSpectrumChemistry Mineral(string name, params (int Z, double Fraction)[] composition) =>
            new MineralSpectrumChemistry(name, Synthetic(name, 0.14, 0.99, 0.01, composition.Select(c => (c.Z, 20000 * c.Fraction)).ToArray()),
                composition.Select(c => new KeyValuePair<AtomicNumber, Percentage>(AtomicNumber.Create(c.Z), Percentage.Create(c.Fraction))));

        [Fact]
        public void ElementReferencesAreAlignedToMineralStandards()
        {
            var minerals = new[]
            {
                Mineral("Quartz", (14, 0.467), (8, 0.533)),
                Mineral("Calcite", (20, 0.4), (8, 0.48)),
                Mineral("Rutile", (22, 0.6), (8, 0.4)),
                Mineral("Hematite", (26, 0.7), (8, 0.3)),
            };
            // Each element reference is a single K line of height 10000, undistorted (gain 1,
            // offset 0) at Mn FWHM 0.125, keyed by atomic number.
            var elements = new[] { 8, 14, 20, 22, 26 }.ToDictionary(z => AtomicNumber.Create(z), z => (ISpectrum)Synthetic(z.ToString(), 0.125, 1, 0, (z, 10000)));
            var factory = new SpectrumShiftFactory(new SpectrumPeakFitter(), VoltageKv.Create(20), new CurveFitFactory(), new PeakAlignmentResampler());

            var calibration = factory.AlignElementReferencesToMineralStandards(new SystemConfiguration("Sem", "Detector", 20), minerals, elements);

            // Minerals were measured at 0.99 E + 0.01 keV: the calibration maps them back.
            Assert.NotEmpty(calibration.PeakPositionModel.Alignments);
            foreach (var alignment in calibration.PeakPositionModel.Alignments)
            {
                // Inverting measured = 0.99 × true + 0.01 gives true = measured / 0.99 − 0.01 /
                // 0.99, a gain of about 1.0101 and an offset of about −0.0101 keV.
                Assert.InRange(alignment.Gain, 1 / 0.99 - 0.002, 1 / 0.99 + 0.002);
                Assert.InRange(alignment.Offset, -0.01 / 0.99 - 0.003, -0.01 / 0.99 + 0.003);
            }

            // The peak spread fit must reach an R² above 0.8.
            Assert.True(calibration.PeakSpreadModel.PeakSpreadCoefficients.R2 > 0.8);

            using (var context = CalibrationDatabase.Open())
            {
                var tileSet = Guid.NewGuid();
                // The row counts below assume the opened context starts with no calibration rows.
                // Saving for a new tileset without overwrite succeeds.
                Assert.True(EdsCalibrationPersistence.SaveCalibrationToDatabase(context, tileSet, calibration, false));

                var rows = context.EdsCalibrationList.ToList();
                // One row per calibration kind: peak position and peak spread.
                Assert.Equal(new[] { EdsCalibrationModel.EdsCalibrations.PeakPosition, EdsCalibrationModel.EdsCalibrations.PeakSpread }, rows.Select(r => r.CalibrationType).OrderBy(t => t).ToArray());
                var position = rows.Single(r => r.CalibrationType == EdsCalibrationModel.EdsCalibrations.PeakPosition);
                // Four position coefficients are stored per alignment.
                Assert.Equal(calibration.PeakPositionModel.Alignments.Count * 4, position.ModelCoefficients.Length);
                Assert.Equal(calibration.PeakSpreadModel.PeakSpreadCoefficients.Coefficients, rows.Single(r => r.CalibrationType == EdsCalibrationModel.EdsCalibrations.PeakSpread).ModelCoefficients);
                // One metadata row per best peak, counted for this tileset only.
                Assert.Equal(calibration.EdsCalibrationMetadata.BestPeaksAcrossAllMinerals.Count, context.EdsCalibrationMetadataList.Count(m => m.TileSet_Id == tileSet));

                // A second calibration is only written over the first when asked to; another
                // tileset's is saved beside it.
                Assert.False(EdsCalibrationPersistence.SaveCalibrationToDatabase(context, tileSet, calibration, false));
                Assert.True(EdsCalibrationPersistence.SaveCalibrationToDatabase(context, Guid.NewGuid(), calibration, false));
                // Two rows per tileset, so the refused save added none.
                Assert.Equal(4, context.EdsCalibrationList.Count());
            }
        }
    }
}
