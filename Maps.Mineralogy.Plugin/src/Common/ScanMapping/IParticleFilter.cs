/*
 * Declares a yes-or-no decision on keeping a particle.
 */
using Rendario.Applications.SelveLix.Database.ParticleReading;

namespace Maps.Mineralogy.Plugin.Common.ScanMapping
{
    public interface IParticleFilter
    {
        bool ShouldInclude(ParticleData particle);
    }
}
