/*
 * Builds a ParticleSplitterLoop over the given splitters and pairs each loop with its own new
 * EmptyParticlesChecker.
 */
namespace ImageProcessing.ParticleProcessing.MLA
{
    public class ParticleSplitterLoopFactory : Interfaces.IParticleSplitterLoopFactory
    {
        public Interfaces.IParticleSplitterLoop Create(IParticleSplitters settings)
        {
            Interfaces.IParticleSplitterLoop particleSplitterLoop = new ParticleSplitterLoop(settings, new EmptyParticlesChecker());
            return particleSplitterLoop;
        }
    }
}
