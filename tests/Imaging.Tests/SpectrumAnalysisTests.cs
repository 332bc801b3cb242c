/*
 * Provides Spectra, a helper that the imaging tests share for building synthetic spectra, and
 * tests the SelveLix analyser's classification against three reference minerals. The constructor
 * gives each mineral one variation id, one solid solution name, a reference spectrum at scale 10
 * and a solid solution specification holding only that id, then loads all of them into the
 * analyser. The tests classify a pure spectrum, fit a two-mineral mixture, filter by a mineral
 * constraint and disable a solid solution.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis;
using Rendario.XrayAnalysis.SelveLixAnalysis;
using Xunit;

namespace Imaging.Tests
{
    /// <summary>Spectra made of Gaussian lines on 1024 channels of 10 eV.</summary>
    internal static class Spectra
    {
        /// <summary>
        /// Channel i sits at i × 0.01 keV, so the 1024 channels reach 10.23 keV.
        /// </summary>
        public const double EnergyPerChannel = 0.01;

        public static long[] Lines(double scale, params (double keV, double height)[] lines)
        {
            var counts = new long[1024];
            for (int i = 0; i < counts.Length; i++)
            {
                // Each channel starts from a baseline of 2 and adds a Gaussian with a standard
                // deviation of 0.05 keV, or five channels, for each line before scaling. A line of
                // height 500 at scale 10 gives 5020 counts in its centre channel; one channel away
                // the Gaussian factor is exp(-0.02), about 0.98.
                double e = i * EnergyPerChannel, v = 2;
                foreach (var line in lines)
                    v += line.height * Math.Exp(-Math.Pow(e - line.keV, 2) / (2 * 0.05 * 0.05));
                counts[i] = (long)Math.Round(v * scale);
            }
            return counts;
        }

        public static ISpectrumForClassification<long> Of(long[] counts) =>
            new SpectrumForClassificationForLong(20, EnergyPerChannel, counts, 0, 0.13);
    }

    public class SpectrumAnalysisTests : IDisposable
    {
        private sealed class Source : SolidSolutionName.ISource
        {
            public string NameAsString { get; set; }
            public Guid Id { get; } = Guid.NewGuid();
        }

        private readonly SelveLixAnalyser analyser = new SelveLixAnalyser();
        /// <summary>
        /// Both maps are keyed by mineral name so the tests can reach the ids and names the
        /// constructor made.
        /// </summary>
        private readonly Dictionary<string, MineralVariationIdStandard> minerals = new Dictionary<string, MineralVariationIdStandard>();
        private readonly Dictionary<string, SolidSolutionName> names = new Dictionary<string, SolidSolutionName>();

        private static readonly Dictionary<string, (double, double)[]> Lines = new Dictionary<string, (double, double)[]>
        {
            ["Quartz"] = new[] { (0.525, 300.0), (1.74, 900.0) },
            ["Calcite"] = new[] { (0.277, 80.0), (0.525, 250.0), (3.69, 700.0) },
            ["Pyrite"] = new[] { (2.31, 800.0), (6.40, 400.0), (0.705, 120.0) }
        };

        public SpectrumAnalysisTests()
        {
            var spectra = new List<KeyValuePair<MineralVariationIdStandard, ISpectrumForClassification<long>>>();
            var solidSolutions = new List<SolidSolutionSpecification>();
            foreach (var mineral in Lines)
            {
                var id = minerals[mineral.Key] = new MineralVariationIdStandard(mineral.Key);
                var name = names[mineral.Key] = new SolidSolutionName(new Source { NameAsString = mineral.Key });
                spectra.Add(new KeyValuePair<MineralVariationIdStandard, ISpectrumForClassification<long>>(id, Spectra.Of(Spectra.Lines(10, mineral.Value))));
                solidSolutions.Add(new SolidSolutionSpecification(name, true, false, new[] { id }));
            }
            analyser.SetReferencesForConfiguration(new SystemConfiguration("SEM", "EDS", 20), null, spectra, solidSolutions, null);
        }

        public void Dispose() => analyser.Dispose();

        [Fact]
        public void AnalyseSpectrum_classifies_a_spectrum_against_the_mineral_list()
        {
            // The test spectrum has the calcite shape at scale 3, against the references' scale of
            // 10.
            var match = analyser.AnalyseSpectrum(Spectra.Of(Spectra.Lines(3, Lines["Calcite"])));

            Assert.Equal("Calcite", match.MineralNameAsString);
            Assert.Equal(minerals["Calcite"], match.MineralCompositions.Keys.Single());
            Assert.True(match.SpectralMatch > 0.9);
        }

        [Fact]
        public void GetPossibleMatches_finds_the_amounts_of_a_two_mineral_mixture()
        {
            var mixture = analyser.GenerateSyntheticSpectrum(new Dictionary<MineralVariationId, double>
            {
                [minerals["Quartz"]] = 0.6,
                [minerals["Pyrite"]] = 0.4
            }, 200000);

            // The expected name joins the two minerals in alphabetical order, and the normalised
            // amounts should match the 0.6 and 0.4 fed into the synthetic spectrum.
            var best = analyser.GetPossibleMatches(mixture, 3, true, Enumerable.Empty<SolidSolutionName>()).First();

            Assert.Equal("Pyrite,Quartz", best.MineralNameAsString);
            Assert.Equal(0.6, best.MineralCompositionsNormalized[minerals["Quartz"]], 2);
            Assert.Equal(0.4, best.MineralCompositionsNormalized[minerals["Pyrite"]], 2);
        }

        [Fact]
        public void A_spectrum_whose_mineral_is_not_allowed_is_unclassified()
        {
            // As this test expects, naming Calcite here with true gives Unclassified with no
            // compositions, so the list acts as minerals that are not allowed.
            var match = analyser.AnalyseSpectrumWithMineralConstraint(Spectra.Of(Spectra.Lines(3, Lines["Calcite"])),
                new[] { names["Calcite"] }, true);

            Assert.Equal(SolidSolutionName.Unclassified.AsString, match.MineralNameAsString);
            Assert.Empty(match.MineralCompositions);
        }

        [Fact]
        public void Disabled_solid_solutions_are_left_out_of_the_fit()
        {
            Assert.True(analyser.SetSolidSolutionEnabled(names["Calcite"], false));

            Assert.DoesNotContain(names["Calcite"], analyser.EnabledSolidSolutions);
            // With no constraint given, the disabled Calcite can no longer be the answer for a
            // pure calcite spectrum.
            Assert.NotEqual("Calcite", analyser.AnalyseSpectrumWithMineralConstraint(Spectra.Of(Spectra.Lines(3, Lines["Calcite"])),
                Enumerable.Empty<SolidSolutionName>(), false).MineralNameAsString);
        }
    }
}
