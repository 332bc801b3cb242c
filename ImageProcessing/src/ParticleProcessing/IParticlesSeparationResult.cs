/*
 * Result of particle separation: the fragments found, alongside the splitter settings used.
 */
using ClassifiedResult.Interface.Particles;
using System.Collections.Generic;

namespace ImageProcessing.ParticleProcessing;
public interface IParticlesSeparationResult
{
    IList<IParticleFragment<byte>> ParticleFragments { get; }
    IParticleSplitterSettings ParticleSplitSettings { get; }
}
