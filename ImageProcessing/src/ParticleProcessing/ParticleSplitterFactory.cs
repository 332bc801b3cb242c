/*
 * Picks the particle splitter implementation for a requested algorithm. Every splitter it returns
 * gets the same fragment factory, the one supplied to the constructor. An enum value with no
 * matching case throws instead of returning null, so callers never receive a missing splitter.
 */
namespace ImageProcessing.ParticleProcessing
{
    using ClassifiedResult.Interface.Particles;
    using System;

    public class ParticleSplitterFactory : IParticleSplitterFactory
    {
        private IParticleFragmentFactory<byte> particleFragmentFactory;
        public ParticleSplitterFactory(IParticleFragmentFactory<byte> particleFragmentFactory)
        {
            this.particleFragmentFactory = particleFragmentFactory;
        }

        public IParticlesSplitter Create(ParticleSplitterAlgorithm particleSplitterAlgorithm)
        {
            switch (particleSplitterAlgorithm)
            {
                case ParticleSplitterAlgorithm.MLA:
                    return new ParticlesSplitterMLA(particleFragmentFactory);
                case ParticleSplitterAlgorithm.Watershed:
                    return new ParticlesSplitterNew(particleFragmentFactory);
                case ParticleSplitterAlgorithm.ErosionDilation:
                    return new ParticlesSplitterOld(particleFragmentFactory);
                default:
                    // Reached by any enum value added later, or by an integer cast to the enum
                    // that matches no case.
                    throw new NotImplementedException($"Missing implementation for particle splitting alrogithm named: {particleSplitterAlgorithm}");
            }
        }
    }
}
