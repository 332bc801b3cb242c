/*
 * Declares a scan map that is started with a cancellation token. It hands out X-ray locations in
 * requested counts and tracks remaining and total locations. It also reports completion or an
 * error, and exposes its particles and dwell time.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.Database.ParticleReading;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Maps.Mineralogy.Plugin.Common.ScanMapping
{
    public interface IScanMap
    {
        List<XRayLocation> GetXRayLocations(int count);

		int QueuedXRaysRemaining { get; }

        int TotalXRayLocationCount { get; }

        /// <summary>
        /// The total is not fixed, and the event carries an int argument to listeners.
        /// </summary>
        event EventHandler<int> TotalXRayLocationsChanged;

        bool IsComplete { get; }

        /// <summary>
        /// A failure is exposed as an Exception property rather than only thrown, so callers can
        /// check it alongside IsComplete.
        /// </summary>
        Exception Error { get; }

        void Start(CancellationToken cancellationToken);

        double EdsDwellTimeInMs { get; }

        List<ParticleData> Particles { get; }

		int ParticleCountWithoutBoundaries { get; }
    }
}
