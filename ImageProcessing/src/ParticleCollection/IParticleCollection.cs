/*
 * Accumulates byte particles singly or in bulk and exposes them as a read-only list.
 */
using ClassifiedResult.Interface.Particles;
using System.Collections.Generic;

namespace ImageProcessing.ParticleCollection;
public interface IParticleCollection
{
    void Add(IParticle<byte> particle);

    void AddAll(IEnumerable<IParticle<byte>> particles);

    IReadOnlyList<IParticle<byte>> Particles { get; }
}
