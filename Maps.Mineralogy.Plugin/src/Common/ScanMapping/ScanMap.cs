/*
 * Base class for scan maps that produce X-ray locations on a background task and hand them out
 * through a concurrent queue. Start runs FindAndAddXRayLocations, which asks the subclass for each
 * particle's locations and passes them to AddXRayLocations. That step drops duplicate coordinates,
 * records and queues the new ones, and raises TotalXRayLocationsChanged. Consumers poll
 * IsComplete, Error and the queue, and drain the queue with GetXRayLocations.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Rendario.Applications.SelveLix.Database.ParticleReading;

namespace Maps.Mineralogy.Plugin.Common.ScanMapping
{
    public abstract class ScanMap : IScanMap
    {
        /// <summary>
        /// Every location accepted so far; it is used for the duplicate check and the total count,
        /// and it only grows.
        /// </summary>
        private readonly List<XRayLocation> allXRayLocations;
        public double EdsDwellTimeInMs { get; }
        public event EventHandler<int> TotalXRayLocationsChanged;
        public ConcurrentQueue<XRayLocation> XRayLocationQueue { get; }
        public bool IsComplete { get; private set; }
        public Exception Error { get; private set; }
        public int TotalXRayLocationCount => allXRayLocations.Count;
        public int QueuedXRaysRemaining => XRayLocationQueue.Count;
        public List<ParticleData> Particles { get; set; }
        public int ParticleCountWithoutBoundaries { get; set; }
        protected ScanMap(List<ParticleData> particles, int particleCountWithoutBoundaries, double edsDwellTimeInMs)
        {
            allXRayLocations = new List<XRayLocation>();
            XRayLocationQueue = new ConcurrentQueue<XRayLocation>();
            Particles = particles;
            ParticleCountWithoutBoundaries = particleCountWithoutBoundaries;
            EdsDwellTimeInMs = edsDwellTimeInMs;
        }
        public void Start(CancellationToken cancellationToken)
        {
            // The task is started but not awaited, so callers learn the outcome by polling
            // IsComplete and Error rather than by catching an exception.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    FindAndAddXRayLocations(cancellationToken);
                }
                catch (Exception e)
                {
                    Error = e;
                }
                finally
                {
                    // Set in finally so that polling consumers stop waiting even after a failure
                    // or a cancellation exception.
                    IsComplete = true;
                }
            });
        }

        public List<XRayLocation> GetXRayLocations(int count)
        {
            var xRayLocations = new List<XRayLocation>();
            // Returns up to count items. If the queue runs dry it returns fewer, and a count of 0
            // or less gives an empty list.
            for (int i = 0; i < count; i++)
            {
                if(XRayLocationQueue.TryDequeue(out var xRay))
                    xRayLocations.Add(xRay);
            }
            return xRayLocations;
        }

        protected abstract List<XRayLocation> FindXRayLocationsInParticle(BseFragmentData particleFragment, CancellationToken cancellationToken);

        private void FindAndAddXRayLocations(CancellationToken cancellationToken)
        {
            foreach (var particle in Particles)
            {
                // Only each particle's first fragment is scanned. A particle without fragments
                // makes First throw, which ends the run and is stored in Error.
                var xRayLocations = FindXRayLocationsInParticle(particle.BseFragments.First(), cancellationToken);
                AddXRayLocations(xRayLocations);
            }
        }

        protected void AddXRayLocations(List<XRayLocation> xRayLocations)
        {
            if(xRayLocations.Count == 0)
                return;
            var newXrayLocationsAdded = false;

            foreach (var newXrayLocation in xRayLocations)
            {
                // Duplicates are judged by coordinate equality against the whole list, so each new
                // location costs a scan of all earlier ones.
                var xRayLocationHasAlreadyBeenAdded = allXRayLocations.Any(x => x.XRayCoordinate == newXrayLocation.XRayCoordinate);
                if (!xRayLocationHasAlreadyBeenAdded)
                {
                    newXrayLocationsAdded = true;
                    allXRayLocations.Add(newXrayLocation);
                    XRayLocationQueue.Enqueue(newXrayLocation);
                }
            }
            // The event fires once per batch, and only when that batch added something; it carries
            // the new total.
            if (newXrayLocationsAdded)
            {
                TotalXRayLocationsChanged?.Invoke(this, TotalXRayLocationCount);
            }
        }
    }
}
