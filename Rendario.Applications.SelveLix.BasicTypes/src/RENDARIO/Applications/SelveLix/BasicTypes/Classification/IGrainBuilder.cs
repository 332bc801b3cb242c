using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Rendario.Applications.SelveLix.BasicTypes.Models.Classification;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    /// <summary>
    /// Turns classified regions of particles into grains and works out their properties.
    /// </summary>
    public interface IGrainBuilder
    {
        /// <summary>
        /// Merge grains that have enough background (containing porosity)
        /// Should be run as part of the classification process.
        /// </summary>
        /// <param name="propertyCalculator"></param>
        /// <param name="particle"></param>
        /// <param name="backgroundRegion"></param>
        /// <param name="backgroundGrain"></param>
        /// <param name="classifiedParticlePoints"></param>
        /// <param name="cancellationToken"></param>
        /// <param name="grainMapping"></param>
        /// <returns></returns>
        Dictionary<Guid, NewGrain> MergeGrains(IPropertyCalculator propertyCalculator, Particle particle, IDominantPoint backgroundRegion, Grain backgroundGrain, ClassifiedParticlePoints classifiedParticlePoints, CancellationToken cancellationToken, out Dictionary<IDominantPoint, Grain> grainMapping);

        /// <summary>
        /// This is run after classification is completed
        /// </summary>
        /// <param name="propertyCalculator"></param>
        /// <param name="grainSource"></param>
        /// <param name="mineralDatabase"></param>
        /// <param name="progressDisplay"></param>
        /// <param name="tileSetId"></param>
        /// <param name="particles"></param>
        /// <param name="backgroundThreshold"></param>
        /// <param name="porosityDensity"></param>
        /// <returns></returns>
        Dictionary<SolidSolutionCompositionalRangeId, VolumeWeight> CreateGrainsFromParticles(IPropertyCalculator propertyCalculator, IGrainSource grainSource, IMineralDatabase mineralDatabase, IProgressDisplay progressDisplay, Guid tileSetId, Particle[] particles, double backgroundThreshold, Rendario.Applications.SelveLix.Report.Types.Densitygcm3 porosityDensity);
    }
}
