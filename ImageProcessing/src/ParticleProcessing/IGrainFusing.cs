/*
 * Contract for grain fusing, which can be switched to sequential processing. It builds a neighbour
 * association lookup from dominant points around a particle perimeter and a background dominant
 * point. It also fits classified grain points to a fragment mask to yield dominant points, using
 * mineral data, a background BSE threshold, and porosity range and density.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Classification;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Report.Types;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace ImageProcessing.ParticleProcessing;
public interface IGrainFusing
{
    void DisableParallelProcessing();

    ClassifiedParticlePoints GenerateNeighbouringAssociationLookup(IPropertyCalculator propertyCalculator,
        IDominantPoint backgroundDominantPoint, 
        ISet<System.Drawing.Point> particlePerimeter,
        IReadOnlyCollection<IDominantPoint> candidateRegions);

    IList<IDominantPoint> FitGrainsToMask(IMineralDatabase mineralDatabase,
        ParticleFragment fragment,
        IReadOnlyList<IClassifiedGrainPoint> candidatePoints,
        IPropertyCalculator propertyCalculator,
        double backgroundBseThreshold,
        CompositionalRange porosity,
        Densitygcm3 porosityDensity,
        bool retainFixedOrder);
}
