/*
 * Implements the particle filter factory contract; the BSE search threshold method does not read
 * its parameter and returns null.
 */
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;

namespace Maps.Mineralogy.Plugin.Common.ScanMapping
{
    public class ParticleFilterFactory : IParticleFilterFactory
    {
        public IParticleFilter CreateBseSearchThresholdParticleFilter(IBSESearchParameters bseSearchParams)
        {
            return null;
        }
    }
}
