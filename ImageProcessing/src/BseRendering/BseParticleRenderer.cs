/*
 * Renders each particle read from a database file into a PNG, yielding them one at a time. The
 * particles are read and detached up front. Each one is then drawn to a bitmap, encoded into a
 * memory stream and wrapped with its particle and tileset ids.
 */
using Rendario.Applications.SelveLix.Database;
using Rendario.Applications.SelveLix.Database.ParticleReading;
using ImageProcessing.BseRendering;
using ImageProcessing.ParticleProcessing.Drawing;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;

namespace ImageProcessing.BseRendering;
public class BseParticleRenderer : IBseParticleRenderer
{
    private readonly IXRayDbContextFactoryFactory _xRayDbContextFactoryFactory;

    public BseParticleRenderer(IXRayDbContextFactoryFactory xRayDbContextFactoryFactory)
    {
        _xRayDbContextFactoryFactory = xRayDbContextFactoryFactory;
    }

    /// <summary>
    /// As an iterator, nothing runs until enumeration starts, not even the database read. Progress
    /// and cancellation are checked before each particle, so four particles report 0, 0.25, 0.5 and
    /// 0.75, never 1, and an empty database reports nothing.
    /// </summary>
    public IEnumerable<IParticleBseImage> ReadAndRenderParticlePngs(string databaseFile, CancellationToken cancellationToken, Action<double> progress = null)
    {
        ParticleReader pReader = new ParticleReader(_xRayDbContextFactoryFactory, databaseFile);
        var particles = pReader.ReadAllParticlesAndDetachFromContext(int.MaxValue, true, cancellationToken);
        double particlesCount = particles.Length;
        double particlesRendered = 0;
        foreach ( var particle in particles )
        {
            progress?.Invoke(particlesRendered / particlesCount);
            cancellationToken.ThrowIfCancellationRequested();
            using ( var bmp = ParticleDrawer.DrawBseToBitmap(particle) )
            {
                // The stream is not disposed here; it goes to the returned disposable image,
                // rewound so readers start at its first byte.
                MemoryStream ms = new MemoryStream();
                bmp.Save(ms, ImageFormat.Png);
                ms.Seek(0, SeekOrigin.Begin);
                yield return new ParticleBseImage(particle.Id, particle.TilesetId, ms);
            }
            particlesRendered += 1;
        }
    }
}
