/*
 * Keeps a separation threshold in microns and three factories: one for boolean-mask particles, one
 * for short-valued particles and one for short-valued fragments. The constructor stores each of
 * them read-only.
 */
using ClassifiedResult.Interface.Particles;

namespace ImageProcessing.ParticleProcessing
{
    public class ParticleSeparation
    {
        /// <summary>
        /// Distance in microns, stored exactly as passed; the constructor applies no range check.
        /// </summary>
        private readonly double _separationThresholdMicrons;
        private readonly IParticleFactory<bool> _particleMaskFactory;
        private readonly IParticleFactory<short> _particleFactory;
        private readonly IParticleFragmentFactory<short> _particleFragmentFactory;

        public ParticleSeparation(
            double separationThresholdMicrons,
            IParticleFactory<bool> particleMaskFactory,
            IParticleFactory<short> particleFactory,
            IParticleFragmentFactory<short> particleFragmentFactory)
        {
            _separationThresholdMicrons = separationThresholdMicrons;
            _particleMaskFactory = particleMaskFactory;
            _particleFactory = particleFactory;
            _particleFragmentFactory = particleFragmentFactory;
        }

    }



}
