/*
 * Holds the byte fragment type that treats 0 as background. It also holds a factory that picks the
 * particle type from the fragments' pixel type, giving ParticleMask for byte and IndexedParticle
 * for short, and the byte particle type itself.
 */
namespace ClassifiedResult.Types.Particles
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using Id;
    using Interface.DataSource;
    using Interface.Particles;

    public class DenseParticleMask : ParticleFragmentBase<byte>
    {
        public const byte OutOfBounds = 0;

        /// <summary>
        /// The mask starts with every pixel at 0, so the fragment is empty until pixels are set.
        /// </summary>
        public DenseParticleMask(TileId tileId, ParticleFragmentId fragmentId,
            int tileLeft, int tileTop,
            int width, int height,
            Dictionary<PixelEdge, bool> tileBoundaries)
            : base(tileId, fragmentId, tileLeft, tileTop, width, height, tileBoundaries, OutOfBounds)
        {
        }

        /// <summary>
        /// Takes ready-made mask and BSE arrays and derived measures from the caller. The base
        /// class puts the arrays in place of its filled image data.
        /// </summary>
        public DenseParticleMask(
            TileId tileId, ParticleFragmentId fragmentId,
            int tileLeft, int tileTop, int width, int height,
            Dictionary<PixelEdge, bool> tileBoundaries,
            byte[,,] maskData,
            byte[,,] bseData,
            Point[] perimeter, int pixelCountIncludingInternalPorosity, double greensCount)
            : base(tileId, fragmentId, tileLeft, tileTop, width, height, tileBoundaries, OutOfBounds,
                maskData, bseData, perimeter, pixelCountIncludingInternalPorosity, greensCount)
        {
        }

        protected override IEnumerable<Point> GetForegrounPixeldCoordinates(IEnumerable<Point> coordinates)
        {
            // Any nonzero mask value counts as foreground, so one bit per pixel would be enough
            // for this test.
            return coordinates.Where(p => this[p.X, p.Y] != OutOfBounds);
        }

        public override string ToString()
        {
            return $"DenseParticleMask: Id {FragmentId.Id} from tile {TileId.Id}";
        }
    }


    /// <summary>
    /// Implements both factory interfaces. C# picks the overload from the fragment element type at
    /// compile time.
    /// </summary>
    public class ParticleFactory :
        IParticleFactory<byte>, IParticleFactory<short>
    {
        public IParticle<byte> CreateParticle(
            ParticleId particleId,
            IEnumerable<IParticleFragment<byte>> fragments,
            long datasetWidth,
            long datasetHeight,
            ITileProvider tileProvider)
        {
            return new ParticleMask(particleId, fragments, datasetWidth, datasetHeight, tileProvider);
        }

        public IParticle<short> CreateParticle(
            ParticleId particleId,
            IEnumerable<IParticleFragment<short>> fragments,
            long datasetWidth,
            long datasetHeight,
            ITileProvider tileProvider)
        {
            return new IndexedParticle(particleId, fragments, datasetWidth, datasetHeight, tileProvider);
        }
    }

    /// <summary>
    /// A byte particle with no additions to ParticleBase.
    /// </summary>
    public class ParticleMask : ParticleBase<byte>
    {
        public ParticleMask(ParticleId particleId, IEnumerable<IParticleFragment<byte>> initialMasks,
            long measurementWidth, long measurementHeight, ITileProvider tileProvider)
            : base(particleId, initialMasks, measurementWidth, measurementHeight, tileProvider)
        {
        }
    }
}
