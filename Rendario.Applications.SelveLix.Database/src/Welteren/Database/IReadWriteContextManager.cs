using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Collections.Concurrent;
using Rendario.Applications.SelveLix.BasicTypes.Classification;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.Models.Classification;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;

namespace Welteren.Database
{
    /// <summary>
    /// Provides single access to its enclosed database instance
    ///
    /// Enforces a unique read write lock, so only one process can write or read at any given time
    /// </summary>
    public interface IReadWriteContextManager : IDisposable
    {
        /// <summary>
        /// Explicitly close down background threads and prevent them from running again.  Call Dispose when finished to release
        /// </summary>
        void Shutdown();

        /// <summary>
        /// Returns the (XRAY) filename associated to the db connection that backs the analaysis services.
        /// </summary>
        /// <returns></returns>
        string GetXrayFilenameForDbConnection();

        /// <summary>
        /// Enter a singular read lock until the iDisposable is disposed. Wrap in using and keep it alive until all required work is done
        /// </summary>
        /// <returns></returns>
        IDisposable EnterReadLock();

        /// <summary>
        /// Given a tile set and a bounds return 
        /// </summary>
        /// <param name="particleId">Particle to get XRays Points for</param>
        /// <param name="topLeft">Top left boundary to return XRay points</param>
        /// <param name="bottomRight">Bottom right boundary to return XRay points</param>
        /// <param name="lookupCache">Cache to lookup composition ranges with</param>
        /// <param name="xrayType">Type of XRays to return, either all or long count only</param>
        /// <param name="populatePositionOnly">Only popoulate the positons and do not load classification associations, minerals or particles</param>
        /// <param name="stitchInformation">Stitch information (if supported)</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns></returns>
        IReadOnlyList<IClassifiedGrainPoint> GetClassifiedPointsOverlappingBounds(Guid particleId, Point topLeft, Point bottomRight,
                                                                                  ConcurrentDictionary<Guid, SolidSolutionCompositionalRangeId> lookupCache,
                                                                                  GrainSourceXrayLoad xrayType, bool populatePositionOnly, 
                                                                                  IStitchInformation stitchInformation, CancellationToken cancellationToken);


        /// <summary>
        /// Get a particle for a particular position on the stage in the supplied tileset
        /// </summary>
        Particle GetParticleForPosition(Guid tilesetId, Point position);

        /// <summary>
        /// Gets the list of grains for a particular particle given its unique ID (The list does not contain the background/undefined grain which should be readily accesible from the particle model)
        /// </summary>
        List<Grain> GetGrainsForParticle(Guid particleId, Rectangle grainBounds);

        /// <summary>
        /// Finds the xrays inside and returns them for the rectangle
        /// </summary>
        ICollection<ReadWriteContextManager.GlobalXrayPosition> FindXraysInsideRectangle(Rectangle r, bool longCountOnly, bool purePhaseOnly);

        /// <summary>
        /// Gets all the xrays inside a circle radius and returns them as orginal over flow positions
        /// </summary>
        ICollection<ReadWriteContextManager.GlobalXrayPosition> FindXraysInsideCircle(double circleX, double circleY, double radius, bool longCountOnly, bool purePhaseOnly);

        /// <summary>
        /// Loads all the grains and properties for all particles asccoiated with this context
        /// </summary>
        /// <param name="loaderCancellationSource">Cancel to abort the whole operation</param>
        /// <param name="tilesetDescription">All the grains where loaded for this (show this when an error occurs)</param>
        /// <param name="longCountOnly">Load long count XRays only</param>
        /// <param name="solidSolutionCompositionalRangeTypeSafeLookup">Returns a TypeSafe lookup of the compositional ranges</param>
        ICollection<Grain> LoadGrainsAndProperties(CancellationToken loaderCancellationSource, out Dictionary<Guid, SolidSolutionCompositionalRangeId> solidSolutionCompositionalRangeTypeSafeLookup, out string tilesetDescription, bool longCountOnly = false);

        /// <summary>
        /// Save down all the rows for a 
        /// </summary>
        void SaveBulkModalMineralogy(Guid tilesetId, Dictionary<SolidSolutionCompositionalRangeId, VolumeWeight> rawBulkMineralogy);

        /// <summary>
        /// Write out all the grain data associated with the particles
        /// </summary>
        void WriteGrainData(ref ConcurrentBag<Grain> grainsToWrite, ref ConcurrentBag<ParticleMineralProperty> particleMineralProperties, ParticleWeightFactory particleWeightFactory, 
                            ref ConcurrentBag<ParticleSizeMetrics> newParticleSizeMetrics);

        /// <summary>
        /// Write out particle weight summary table
        /// </summary>
        void WriteParticleWeightSummary(IEnumerable<ParticleCompositionProperty> particleCompositionSummaryData);
    }
}
