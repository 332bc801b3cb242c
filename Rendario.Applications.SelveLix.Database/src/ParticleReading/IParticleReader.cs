using System;
using System.Threading;
using System.Collections.Generic;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.Database.ParticleReading
{
    /// <summary>
    /// Interface for reading particle segementation data
    /// </summary>
    public interface IParticleReader
    {
        /// <summary>
        /// Total number of particles in the database id supplied
        /// </summary>
        int TotalParticles { get; }

        /// <summary>
        /// Return total number of particles that have been rejected
        /// </summary>
        int TotalRejectedParticles { get; }

        /// <summary>
        /// Obtain a particular particle given its GUID
        /// </summary>
        ParticleData ReadParticle(Guid particleId);

        /// <summary>
        /// Return the next set of particles to process.  Returned List length may be shorter than the actual size requested
        /// </summary>
        IList<ParticleData> ReadParticles(int readOffset, int particlesToRead, bool onlyBse, long maximumParticleSize,
            CancellationToken cancellationToken);

        /// <summary>
        /// Maximum particle size(in pixels) to filter on
        /// </summary>
        long MaximumParticleSize { get; }
    }
}
