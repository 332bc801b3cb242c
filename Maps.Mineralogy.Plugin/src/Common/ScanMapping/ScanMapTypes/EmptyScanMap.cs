/*
 * Scan map that returns an empty location list for every particle fragment, while passing the
 * particles, the particle count and the dwell time to the base ScanMap unchanged.
 */
using System.Collections.Generic;
using System.Threading;
using Rendario.Applications.SelveLix.Database.ParticleReading;

namespace Maps.Mineralogy.Plugin.Common.ScanMapping.ScanMapTypes
{
    public class EmptyScanMap : ScanMap
    {
        public EmptyScanMap(List<ParticleData> particles, int particleCountWithoutBoundaries, double edsDwellTime) : base(particles, particleCountWithoutBoundaries, edsDwellTime)
        {
        }

        protected override List<XRayLocation> FindXRayLocationsInParticle(BseFragmentData particleFragment,
                                                                          CancellationToken cancellationToken)
        {
            return new List<XRayLocation>();
        }
    }
}
