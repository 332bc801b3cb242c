namespace Rendario.Applications.SelveLix.BasicTypes.SolidSolutions
{
    using System.Collections.Generic;
    using System.Linq;
    using Rendario.Applications.SelveLix.BasicTypes.Models;

    public partial class CompositionalFlattenEngine
    {
        /// <summary>
        /// One entry per vertex of the compositional range, in vertex order: the summed
        /// concentration of that end member's variations as a share of the solid solution's
        /// proportion. The shares sum to 1 unless end members are shared or missing as vertices.
        /// </summary>
        private ICollection<KeyValuePair<MineralId, double>> ReorderCompositionToMatchVertexOrder(SolidSolutionName solidSolutionName,
            double proportion, SolidSolutionCompositionalRangeDefinition compositionalRange,
            Dictionary<MineralVariationId, double> mineralComposition)
        {
            var byMineral = mineralComposition
                .GroupBy(kvp => MineralDatabase.GetMineralId(kvp.Key))
                .ToDictionary(g => g.Key, g => g.Sum(kvp => kvp.Value));

            return compositionalRange.Vertices(MineralDatabase)
                .Select(vertex => new KeyValuePair<MineralId, double>(vertex,
                    byMineral.TryGetValue(vertex, out var concentration) ? concentration / proportion : 0))
                .ToList();
        }
    }
}
