namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    using System;
    using System.Collections.Generic;
    using JetBrains.Annotations;
    using Models;
    using Models.Classification;
    using MineralDatabase;
    using Welteren.Utils.Common.Geometry;
    using Rendario.Applications.SelveLix.Report.Types;
    using SolidSolutions;

    public class PixelEncodedComposition
    {
        public string SolidSolution { get; set; }

        public Guid CompositionalRangeId { get; set; }

        [UsedImplicitly]
        public string RangeName { get; set; }

        /// <summary>
        /// The weight percent value scaled between 0 and 1.
        /// </summary>
        public double Value { get; set; }

        public PointSingle SpeciesPosition { get; set; }
    }

    public static class PixelEncodedCompositionExtensions
    {
        /// <summary>
        /// Given the provided pixel encoded compositionial range, calculate the pixel encoded
        /// composition.
        /// </summary>
        /// <returns>
        /// A pixel encoded composition.
        /// </returns>
        public static Dictionary<SolidSolutionCompositionalRangeId, VolumeWeight> AsTypeSafeComposition(
            this IEnumerable<PixelEncodedComposition> composition,
            IMineralDatabase mineralDatabase,
            long pixelCount,
            IPropertyCalculator propertyCalculator)
        {
            var typeSafeComposition = new Dictionary<SolidSolutionCompositionalRangeId, VolumeWeight>();
            foreach (var c in composition)
            {
                // ReSharper disable once UnusedVariable
                var solidSolution = c.SolidSolution;
                var rangeId = c.CompositionalRangeId;
                var parsedId = mineralDatabase.FindCompositionalRangeFromRawGuid(rangeId);
                var percentage = c.Value;
                // Throws if the parsed id is missing from CompositionalRangesById.
                var density = Densitygcm3.Create(mineralDatabase.CompositionalRangesById[parsedId].Density);

                // note that the analysis place can have a gap in it
                // in those cases, it's only safe to calculate the pixel percentage
                // based on the number of found pixel
                var cPercentage = percentage * pixelCount;
                var area = propertyCalculator.CalculateAreaInMicronsSquared(cPercentage);
                var weight = area * density;
                typeSafeComposition[parsedId] =
                    new VolumeWeight(percentage, cPercentage, area.Value, weight.Value);
            }

            return typeSafeComposition;
        }
    }
}
