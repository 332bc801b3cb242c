/*
 * Makes byte particle fragments from precomputed mask, BSE, perimeter and count data. Each one is
 * a DenseParticleMask, where mask value 0 is background.
 */
namespace ClassifiedResult.Types.Particles
{
    using System.Collections.Generic;
    using System.Drawing;
    using Id;
    using Interface.Particles;

    public class ParticleFragmentFactory :
        IParticleFragmentFactory<byte>
    {
        /// <summary>
        /// This is an explicit interface implementation, so it can be called only through an
        /// IParticleFragmentFactory&lt;byte&gt; reference.
        /// </summary>
        IParticleFragment<byte> IParticleFragmentFactory<byte>.Create(TileId tileId, ParticleFragmentId fragmentId,
            int tileLeft, int tileTop, int width, int height,
            Dictionary<PixelEdge, bool> tileBoundaries,
            byte[,,] maskData,
            byte[,,] bseData,
            Point[] perimeter,
            int pixelCountIncludingInternalPorosity,
            double greensCount)
        {
            return new DenseParticleMask(tileId, fragmentId, tileLeft, tileTop, width, height, tileBoundaries, maskData, bseData, perimeter, pixelCountIncludingInternalPorosity, greensCount);
        }
    }
}
