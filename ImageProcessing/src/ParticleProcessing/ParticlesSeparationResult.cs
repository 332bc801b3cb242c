/*
 * Pairs the fragments produced by particle splitting with the splitter settings used. Both are
 * stored as the constructor receives them and cannot be reassigned.
 */
using System.Collections.Generic;
using System.Drawing.Imaging;
using ClassifiedResult.Interface.Particles;
namespace ImageProcessing.ParticleProcessing
{
    public class ParticlesSeparationResult : IParticlesSeparationResult
    {
        public IList<IParticleFragment<byte>> ParticleFragments { get; }

        public IParticleSplitterSettings ParticleSplitSettings { get; }

        public ParticlesSeparationResult(IList<IParticleFragment<byte>> particleFragments, IParticleSplitterSettings particleSplitSettings)
        {
            ParticleFragments = particleFragments;
            ParticleSplitSettings = particleSplitSettings;
        }
    }
}
