/*
 * Creates a splitter loop bound to a given set of E, T and F splitters.
 */
namespace ImageProcessing.ParticleProcessing.MLA.Interfaces;
public interface IParticleSplitterLoopFactory
{
    IParticleSplitterLoop Create(IParticleSplitters settings);
}
