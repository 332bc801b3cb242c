/*
 * Builds an immutable record of one candidate mineral mix for a spectrum. It keeps a copy of the
 * raw concentrations and a normalized copy in which each value is clamped to 0–1 and then scaled
 * so the set sums to 1. The raw error is scaled by the spectrum count, and the solid solution
 * names are sorted into one comma-joined string. Both public constructors pass through the private
 * one; only the second sets the original total explicitly.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Welteren.Utils.Common.MathHelpers;

    public class MineralCombinationMatch : IMineralCombinationMatch
    {
        public double OriginalMineralConcentrationSum { get; }

        public int NumMinerals { get; }

        public string MineralNameAsString { get; }

        public double RawError { get; }

        public double SpectralMatch { get; }

        public IReadOnlyDictionary<MineralVariationId, double> MineralCompositions { get; }

        public IReadOnlyDictionary<MineralVariationId, double> MineralCompositionsNormalized { get; }

        /// <summary>
        /// For example, -0.05 becomes 0 and 1.2 becomes 1, so one stray value cannot push the
        /// others negative or past the total after scaling.
        /// </summary>
        private double NormalizeValue(double originalConcentration)
        {
            // Nothing can be over 100% and nothing can be less than 0%
            return MathEx.Clamp(originalConcentration, 0, 1);
        }

        /// <summary>
        /// Passes a null total, so the original sum is taken from the raw compositions; the int
        /// count widens to long.
        /// </summary>
        public MineralCombinationMatch(Dictionary<MineralVariationId, double> mineralCompositions, double spectralMatch, double rawError, int numMineralsPerComposition, IEnumerable<string> solidSolutionNames, int originalSpectrumCount) : this(mineralCompositions, spectralMatch, rawError, null, numMineralsPerComposition, solidSolutionNames, originalSpectrumCount)
        {
        }

        public MineralCombinationMatch(Dictionary<MineralVariationId, double> mineralCompositions, double spectralMatch, double rawError, double originalMineralTotal, int numMineralsPerComposition, IEnumerable<string> solidSolutionNames, long originalSpectrumCount) : this(mineralCompositions, spectralMatch, rawError, (double?)originalMineralTotal, numMineralsPerComposition, solidSolutionNames, originalSpectrumCount)
        {
        }


        private MineralCombinationMatch(Dictionary<MineralVariationId, double> mineralCompositions, double spectralMatch, double rawError, double? originalMineralTotal, int numMineralsPerComposition, IEnumerable<string> solidSolutionNames, long originalSpectrumCount)
        {
            MineralCompositions = mineralCompositions.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            SpectralMatch = spectralMatch;
            // For example, rawError 5 with 200 spectra gives 2.5. Because the division is floating
            // point, a count of zero gives infinity or NaN rather than an exception.
            RawError = rawError / originalSpectrumCount * 100;
            NumMinerals = numMineralsPerComposition;
            MineralNameAsString = solidSolutionNames != null ? string.Join(",", solidSolutionNames.OrderBy(s => s).ToArray()) : string.Empty;

            if (originalMineralTotal.HasValue)
            {
                OriginalMineralConcentrationSum = originalMineralTotal.Value;
            }
            else
            {
                // This sum uses the raw values, before any clamping, so it can exceed 1 or include
                // negatives.
                OriginalMineralConcentrationSum = MineralCompositions.Values.Sum();
            }

            // With no minerals the normalized view is the same dictionary instance, which avoids
            // dividing by a zero sum below.
            if (!MineralCompositions.Any())
            {
                MineralCompositionsNormalized = MineralCompositions;
                return;
            }

            // Unclassified or not we need to alwways normalise all the minerals so that the columns to the total 100%
            // If we don't do this the quant numbers (ie Fe 20%, C 20%, Ca 30%) don't add up to 100% as unclassified only accounts for residual
            var sumOfRawConcentration = MineralCompositions.Sum(composition => NormalizeValue(composition.Value));
            // Example: {A: 0.6, B: 0.6, C: -0.1} clamps to a sum of 1.2, giving a scale of 0.833
            // and normalized values A 0.5, B 0.5, C 0. If every value clamps to 0, the scale is
            // infinite and the products are NaN.
            var scaleToApply = 1 / sumOfRawConcentration;

            MineralCompositionsNormalized = MineralCompositions.ToDictionary(composition => composition.Key, composition => NormalizeValue(composition.Value) * scaleToApply);

            var verification = MineralCompositionsNormalized.Sum(kvp => kvp.Value);
            // The check is written in negated form so that a NaN sum also fails it and throws.
            if (!(Math.Abs(1 - verification) <= .001))
            {
                throw new Exception("Mineral concentratrion normalized should be 1");
            }
        }
    }
}
