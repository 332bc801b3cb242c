/*
 * Creates a particle from a single fragment by wrapping it in a one-element array and passing
 * everything else unchanged to the factory's array-taking CreateParticle.
 */
using ClassifiedResult.Interface.DataSource;
using ClassifiedResult.Interface.Particles;

namespace ClassifiedResult.Interface.Particles
{
    public static class ParticleFactoryExtensions
    {
        public static IParticle<T> CreateParticle<T>(this IParticleFactory<T> factory,
            Id.ParticleId particleId, IParticleFragment<T> fragment,
            long datasetWidth, long datasetHeight, ITileProvider tileProvider) where T : struct
        {
            return factory.CreateParticle(particleId, new[] {fragment}, datasetWidth, datasetHeight, tileProvider);
        }
    }
}
