/*
 * Particle filter that accepts every particle, including null, by returning true unconditionally.
 */
using Rendario.Applications.SelveLix.Database.ParticleReading;
using Maps.Plugins.Interfaces;

namespace Maps.Mineralogy.Plugin.Common.ScanMapping
{
    public class AlwaysIncludedFilter : IParticleFilter
    {
        public bool ShouldInclude(ParticleData particle)
        {
            return true;
        }
    }
}
