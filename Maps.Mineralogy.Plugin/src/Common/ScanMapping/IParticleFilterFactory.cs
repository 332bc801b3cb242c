/*
 * Declares creation of a particle filter from the BSE search parameters.
 */
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;

namespace Maps.Mineralogy.Plugin.Common.ScanMapping
{
    public interface IParticleFilterFactory
    {
        IParticleFilter CreateBseSearchThresholdParticleFilter(IBSESearchParameters bseSearchParams);
    }
}
