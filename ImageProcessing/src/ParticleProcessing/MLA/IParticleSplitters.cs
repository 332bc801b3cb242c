/*
 * Disposable holder of the three E, T and F deagglomeration splitters.
 */
using System;

namespace ImageProcessing.ParticleProcessing.MLA;
public interface IParticleSplitters : IDisposable
{
    IDeagg ESplitter { get; }
    IDeagg TSplitter { get; }
    IDeagg FSplitter { get; }
}
