using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;

namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    /// <summary>
    /// Reads classified points of particles and writes grains and their properties back.
    /// </summary>
    public interface IGrainSource
    {
        /// <summary>
        /// Retrieves all the points for the given particle that intersect the given bounds
        /// </summary>
        /// <param name="particleId"></param>
        /// <param name="fragmentBounds"></param>
        /// <param name="lookupCache">A cache for 'measured point id -> dominant compositional range id'</param>
        /// <param name="requiredXrayTypes">If set to OnlyLongCountXrays, then all grains with 'IsLongAcquisition' set to 'true' will have all their related data set to 'false/null' to invalidate the data.</param>
        /// <param name="populateGlobalPositionOnly"></param>
        /// <param name="stitchInformation"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        IReadOnlyList<IClassifiedGrainPoint> GetClassifiedPointsOverlappingBounds(Guid particleId, Rectangle fragmentBounds, ConcurrentDictionary<Guid, SolidSolutionCompositionalRangeId> lookupCache, GrainSourceXrayLoad requiredXrayTypes, bool populateGlobalPositionOnly, IStitchInformation stitchInformation, CancellationToken cancellationToken);
        /// <summary>
        /// Writes grains together with their mineral properties and the updated particle size
        /// metrics; written data may be buffered until Flush is called.
        /// </summary>
        void WriteGrains(IList<Grain> grains, IList<ParticleMineralProperty> mineralProperties, ParticleSizeMetrics newParticleSizeMetrics);

        /// <summary>
        /// Pushes out pending writes; call it after the final WriteGrains.
        /// </summary>
        void Flush();
    }
}
