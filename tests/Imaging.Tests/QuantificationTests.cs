/*
 * Tests the spectral analysis engine's element quantification against references built from
 * synthetic Gaussian-line spectra for atomic numbers 8, 14 and 26. The constructor loads those
 * references and sets a template energy floor, and Mix builds a spectrum that holds known shares
 * of each reference. The tests check that the shares come back, that a disabled element is left
 * out of the results and stays disabled in a copied engine, and that a spectrum with a different
 * channel count is rejected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QemScan.Measurement.XraySpectrumAnalysis;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Xunit;

namespace Imaging.Tests
{
    public class QuantificationTests : IDisposable
    {
        /// <summary>
        /// Each entry maps an atomic number to its lines, given as energy in keV and peak height,
        /// which is the input Spectra.Lines expects.
        /// </summary>
        private static readonly Dictionary<int, (double, double)[]> ElementLines = new Dictionary<int, (double, double)[]>
        {
            [8] = new[] { (0.525, 500.0) },
            [14] = new[] { (1.74, 800.0), (1.84, 40.0) },
            [26] = new[] { (0.705, 150.0), (6.40, 600.0), (7.06, 90.0) }
        };

        private readonly SpectralAnalysisEngine engine = new SpectralAnalysisEngine();

        public QuantificationTests()
        {
            engine.SetReferencesForConfiguration(new SystemConfiguration("SEM", "EDS", 20),
                ElementLines.ToDictionary(e => e.Key, e => Spectra.Of(Spectra.Lines(10, e.Value))));
            engine.MinimumTemplateEnergyKv = 0.2;
        }

        public void Dispose() => engine.Dispose();

        /// <summary>Counts of a spectrum holding these shares of each element's reference, in total counts.</summary>
        private static long[] Mix(double total, params (int z, double share)[] parts)
        {
            var result = new double[1024];
            foreach (var part in parts)
            {
                var reference = Spectra.Lines(10, ElementLines[part.z]);
                double sum = reference.Sum();
                // Each reference is normalised to sum to one and scaled to share times total, so a
                // total of 500000 with share 0.5 adds 250000 counts in that element's shape, flat
                // baseline included.
                for (int i = 0; i < result.Length; i++) result[i] += part.share * total * reference[i] / sum;
            }
            return result.Select(v => (long)Math.Round(v)).ToArray();
        }

        [Fact]
        public void AnalyseSpectrum_quantifies_the_elements_of_a_spectrum()
        {
            var composition = engine.AnalyseSpectrum(Spectra.Of(Mix(500000, (8, 0.5), (14, 0.3), (26, 0.2)))).Single();

            Assert.Equal(new[] { 8, 14, 26 }, composition.MineralComposition.Keys);
            Assert.Equal(0.5, composition.MineralComposition[8].PeakRatio.Concentration, 2);
            Assert.Equal(0.3, composition.MineralComposition[14].PeakRatio.Concentration, 2);
            Assert.Equal(0.2, composition.MineralComposition[26].PeakRatio.Concentration, 2);
        }

        [Fact]
        public void A_disabled_element_is_not_reported_and_a_copy_keeps_the_selection()
        {
            engine.EnabledElements = new Dictionary<int, bool> { [26] = false };

            using (var copy = new SpectralAnalysisEngine(engine))
            {
                var composition = copy.AnalyseSpectrum(Spectra.Of(Mix(500000, (8, 0.5), (14, 0.5)))).Single();

                Assert.DoesNotContain(26, composition.MineralComposition.Keys);
                // The disabled element still appears among the copy's atomic numbers; it is only
                // missing from the results.
                Assert.Equal(new uint[] { 8, 14, 26 }, copy.AtomicNumbers());
            }
        }

        [Fact]
        public void A_spectrum_with_other_channels_than_the_references_is_not_supported()
        {
            // This spectrum has 512 channels, against the 1024 of every reference.
            var shortSpectrum = Spectra.Of(new long[512]);

            Assert.Throws<NotSupportedException>(() => engine.AnalyseSpectrum(shortSpectrum));
        }
    }
}
