/*
 * Picks the non-null match with the smallest RawError and keeps its raw mineral concentrations.
 * The flatten engine then turns that match's normalized concentrations into solid-solution ranges,
 * and the range with the highest concentration becomes the dominant one. With no match, no
 * minerals, a failed flatten or no ranges, the point stays Unclassified. The private constructor
 * only stores values, so Create is the only way to build one.
 */
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis;
using Rendario.Applications.SelveLix.ProcessingTypes;

namespace SelveLixModel.Measurements.Maps
{
    /// <summary>
    /// Classification of one X-ray point from its best mineral combination match: the match's
    /// mineral concentrations, flattened onto the solid-solution ranges; the range with the highest
    /// concentration dominates.
    /// </summary>
    public class PointClassificationResult : IClassifiedPoint
    {
        private PointClassificationResult(UnmeasuredXRayPosition position, IReadOnlyDictionary<MineralVariationId, double> rawMineralConcentrations,
            ICompositionalRange dominantCompositionalRange, ISpectrum spectrum, double edsDwellTimeMs, double collectionAreaInUm2)
        {
            Position = position;
            RawMineralConcentrations = rawMineralConcentrations;
            DominantCompositionalRange = dominantCompositionalRange;
            Spectrum = spectrum;
            EdsDwellTimeMs = edsDwellTimeMs;
            CollectionAreaInUm2 = collectionAreaInUm2;
        }

        public UnmeasuredXRayPosition Position { get; }

        public IReadOnlyDictionary<MineralVariationId, double> RawMineralConcentrations { get; }

        public ICompositionalRange DominantCompositionalRange { get; }

        public ISpectrum Spectrum { get; }

        public double EdsDwellTimeMs { get; }

        public double CollectionAreaInUm2 { get; }

        public static PointClassificationResult Create(ICompositionalFlattenEngine compositionalFlattenEngine, UnmeasuredXRayPosition position,
            List<IMineralCombinationMatch> matches, ISpectrum measuredSpectrum, double edsDwellTimeMs, double collectionAreaInUm2)
        {
            // An empty or all-null list gives null. OrderBy is stable, so when RawError ties, the
            // earlier match wins.
            var bestMatch = matches.Where(m => m != null).OrderBy(m => m.RawError).FirstOrDefault();
            // A missing match or missing compositions both give an empty dictionary, so
            // RawMineralConcentrations is never null from this path.
            var concentrations = bestMatch?.MineralCompositions ?? new Dictionary<MineralVariationId, double>();
            ICompositionalRange dominant = SolidSolutionCompositionalRangeId.Unclassified.CompositionalRange;

            // The engine is only called when raw concentrations exist, and its result and a
            // non-empty ranges map must both hold before ranges is read.
            if (bestMatch != null && concentrations.Count > 0 &&
                compositionalFlattenEngine.ComputeSolidSolutionComposition(bestMatch.MineralCompositionsNormalized, out var ranges, true) &&
                ranges.Count > 0)
            {
                // For example, ranges A at 0.3 and B at 0.7 give B. With equal top concentrations,
                // the range enumerated first wins.
                dominant = ranges.OrderByDescending(r => r.Value.Concentration).First().Key.CompositionalRange;
            }

            return new PointClassificationResult(position, concentrations, dominant, measuredSpectrum, edsDwellTimeMs, collectionAreaInUm2);
        }
    }
}
