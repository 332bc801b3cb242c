/*
 * Contract for rendering a particle database file into a sequence of disposable PNG images, each
 * holding its data in a memory stream tagged with its particle and tileset ids.
 */
using Emgu.CV.Structure;
using System;
using System.Collections.Generic;

namespace ImageProcessing.BseRendering;
public interface IBseParticleRenderer
{
    IEnumerable<IParticleBseImage> ReadAndRenderParticlePngs(string databaseFile, System.Threading.CancellationToken cancellationToken, Action<double> progress = null);
}

public interface IParticleBseImage : IDisposable
{
    System.IO.MemoryStream Data { get; }

    Guid ParticleId { get; }

    Guid TilesetId { get; }
}
