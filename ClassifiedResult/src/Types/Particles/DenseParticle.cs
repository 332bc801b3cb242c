/*
 * A byte-valued particle fragment in which pixel value 0 marks background. Its only constructor
 * lets the base class fill the mask with that value, and foreground pixels are then the ones set
 * to anything else.
 */
namespace ClassifiedResult.Types.Particles
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using Id;
    using Interface.Particles;

    public class DenseParticle : ParticleFragmentBase<byte>
    {
        public const byte OutOfBounds = 0;

        public DenseParticle(TileId tileId, ParticleFragmentId fragmentId,
            int tileLeft, int tileTop,
            int width, int height,
            Dictionary<PixelEdge, bool> tileBoundaries)
            : base(tileId, fragmentId, tileLeft, tileTop, width, height, tileBoundaries, OutOfBounds)
        {
        }

        protected override IEnumerable<Point> GetForegrounPixeldCoordinates(IEnumerable<Point> coordinates)
        {
            // A point counts as foreground when its mask value is not 0. The Where is lazy, so
            // pixels are read only as the caller enumerates.
            return coordinates.Where(p => this[p.X, p.Y] != OutOfBounds);
        }

        public override string ToString()
        {
            return $"DenseParticle: Id {FragmentId.Id} from tile {TileId.Id}";
        }
    }
}
