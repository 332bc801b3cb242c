/*
 * Computes each compositional range's share of the perimeter that a particle's grains share with
 * background. Background is taken to be the first range of the database's background mineral, and
 * each range's background contact is divided by the particle-wide total.
 */
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.Classification;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;

namespace PropertyCalculation
{
    public class LiberationByPerimeterCalculationService : ILiberationPerimeterCalculationService
    {
        /// <summary>
        /// Calculate liberation based on a per perimeter basis
        /// </summary>
        /// <param name="mineralDatabase">The mineral database</param>
        public Dictionary<SolidSolutionCompositionalRangeId, double> Calculate(IMineralDatabase mineralDatabase, List<LiberationData> grainLiberationDataForParticle)
        {
            var backgroundMineral = mineralDatabase.BackgroundMineralDefinition;
            // First throws if the background mineral has no ranges.
            var background = backgroundMineral.CompositionalRanges.First().GetTypeSafeId; 
            var backgroundPerimeters = grainLiberationDataForParticle.SelectMany(l => l.Associations).Where(a => a.CompositionalRangeId == background); 
            // Sums every background association across all grains, or 0.0 when none exist.
            var totalPerimeter = backgroundPerimeters.Any() ? backgroundPerimeters.Sum(a => a.PerimeterLength) : 0.0;
            var dictLiberation = grainLiberationDataForParticle.GroupBy(l => l.CompositionalRangeId).ToDictionary(grp => grp.Key,
                grp =>
                {
                    var l = grp.SelectMany(g => g.Associations).Where(a => a.CompositionalRangeId == background).Sum(a => a.PerimeterLength);
                    // Ranges with no background contact get 0 before any division.
                    if (double.IsNaN(l) || l == 0)
                    {
                        return 0.0;
                    }

                    // For example, A touching background for 20 and B for 30 gives A 0.4 and B
                    // 0.6.
                    return l / totalPerimeter;
                });
            return dictLiberation;
        }
    }
}
