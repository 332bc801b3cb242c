/*
 * Turns one particle's list of grain liberation data into a double per compositional range id,
 * using the given mineral database for lookups.
 */
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using System.Collections.Generic;

namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    public interface ILiberationCalculationService
    {
        Dictionary<SolidSolutionCompositionalRangeId, double> Calculate(IMineralDatabase mineralDatabase, List<LiberationData> grainLiberationDataForParticle);
    }
}
