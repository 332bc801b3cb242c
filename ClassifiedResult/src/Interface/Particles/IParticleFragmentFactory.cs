/*
 * Creates a particle fragment of pixel type T for one tile from its position and size, per-edge
 * tile boundary flags, mask and BSE data, an ordered perimeter, a pixel count and a greens count.
 */
#region

using System.Collections.Generic;
using System.Drawing;
using ClassifiedResult.Id;
using ClassifiedResult.Types;

#endregion

namespace ClassifiedResult.Interface.Particles
{
    public interface IParticleFragmentFactory<T> where T : struct
    {
        /// <summary>
        /// Mask and BSE data are passed as byte arrays whatever T is, and tileBoundaries is keyed
        /// by PixelEdge.
        /// </summary>
        IParticleFragment<T> Create(TileId tileId,
                                    ParticleFragmentId fragmentId,
                                    int tileLeft,
                                    int tileTop,
                                    int width,
                                    int height,
                                    Dictionary<PixelEdge, bool> tileBoundaries,
                                    byte[,,] maskData,
                                    byte[,,] bseData,
                                    Point[] perimeter,
                                    int pixelCount,
                                    double greensCount);
    }
}
