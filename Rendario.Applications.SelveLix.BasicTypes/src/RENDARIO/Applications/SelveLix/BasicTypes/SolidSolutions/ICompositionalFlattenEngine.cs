/*
 * Maps normalised mineral variation compositions onto the compositional ranges of solid solutions,
 * gives a single-precision midpoint for a range, and lists the distance of each species from a
 * position. ComputeSolidSolutionComposition returns a bool and passes its per-range results out
 * through a dictionary, with an option to clamp compositions close to end members.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Welteren.BasicTypes;
using System.Collections.Generic;

namespace Rendario.Applications.SelveLix.BasicTypes.SolidSolutions
{
    public interface ICompositionalFlattenEngine
    {
        int MaximumExtent { get; }
        Welteren.Utils.Common.Geometry.PointSingle CalculateMidpoint(SolidSolutionCompositionalRangeId compositionalRangeId);
        bool ComputeSolidSolutionComposition(IEnumerable<KeyValuePair<MineralVariationId, double>> normalizedComposition, out Dictionary<SolidSolutionCompositionalRangeId, CompositionResult> result, bool clampMineralCompositionToEndMembersIfSufficientlyClose);
        List<System.Tuple<MineralId, double>> SpeciesDistance(ICompositionalRange compositionalRange, SolidSolutionCompositionalRangeDefinition definition, Welteren.Utils.Common.Geometry.PointSingle speciesPosition);
    }
}
