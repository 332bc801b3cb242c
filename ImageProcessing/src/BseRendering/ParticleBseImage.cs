/*
 * Holds one particle's BSE image bytes in a MemoryStream, tagged with the particle and tileset
 * ids. Disposing it disposes the stream and clears Data, so a second Dispose call finds nothing
 * left to release.
 */
using System;
using System.IO;

namespace ImageProcessing.BseRendering
{
    public class ParticleBseImage : IParticleBseImage
    {
        public MemoryStream Data { get; private set; }
        public Guid ParticleId { get; }
        public Guid TilesetId { get; }

        public ParticleBseImage(Guid particleId, Guid tilesetId, MemoryStream data)
        {
            this.ParticleId = particleId;
            this.TilesetId = tilesetId;
            this.Data = data;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Data != null)
                {
                    Data.Dispose();
                    // Clearing the reference is what makes repeated Dispose calls harmless,
                    // because the null check above then skips the stream.
                    Data = null;
                }
            }
        }
    }
}
