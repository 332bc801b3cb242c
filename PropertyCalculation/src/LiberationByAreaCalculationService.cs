/*
 * Computes each compositional range's share of a particle's total pixel area by summing grain
 * areas per range and dividing by the particle-wide sum.
 */
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.Classification;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;

namespace PropertyCalculation
{
    public class LiberationByAreaCalculationService : ILiberationAreaCalculationService
    {
        /// <summary>
        /// Calculate liberation based on a per pixel basis
        /// </summary>
        /// <param name="mineralDatabase">The mineral database</param>
        public Dictionary<SolidSolutionCompositionalRangeId, double> Calculate(IMineralDatabase mineralDatabase, List<LiberationData> grainLiberationDataForParticle)
        {
            var totalArea = grainLiberationDataForParticle.Sum(l => l.PixelArea);
            // Grains with the same range merge: A grains of 30 and 10 plus a B grain of 60 give A
            // 40/100 and B 60/100. An empty list gives an empty dictionary.
            var dictLiberation = grainLiberationDataForParticle.GroupBy(l => l.CompositionalRangeId).ToDictionary(grp => grp.Key, grp => grp.Sum(g => g.PixelArea) / totalArea);
            return dictLiberation;
        }
    }
}
