using ClassifiedResult.Interface.DataSource;
using ClassifiedResult.Types;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ClassifiedResult.Interface.Particles
{
    public static partial class ParticleFragmentExtensions
    {
        /// <summary>
        /// Inclusive edge: Left 0 and Width 256 give 255.
        /// </summary>
        public static int Right<T>(this IParticleFragment<T> particleFragment) where T : struct
        {
            return particleFragment.Left + particleFragment.Width - 1;
        }

        public static int Bottom<T>(this IParticleFragment<T> particleFragment) where T : struct
        {
            return particleFragment.Top + particleFragment.Height - 1;
        }

        public static Rectangle Bounds<T>(this IParticleFragment<T> particleFragment)
            where T : struct
        {
            return new Rectangle(particleFragment.Left, particleFragment.Top, particleFragment.Width, particleFragment.Height);
        }

        /// <summary>
        /// Maps the fragment's top-left corner into measurement coordinates; the width and height
        /// are kept as they are.
        /// </summary>
        public static Rectangle BoundsInMeasurementCoordinates<T>(this IParticleFragment<T> particleFragment, ITileProvider tileProvider)
            where T : struct
        {
            var origin = new[]{new Point(0,0)};
            IReadOnlyList<Point> result = tileProvider.TransformTileCoordinatesToMeasurementCoordinates(particleFragment.TileId, particleFragment.TransformParticleCoordinatesToTileCoordinates(origin)).ToList();
            return new Rectangle(result[0].X, result[0].Y, particleFragment.Width, particleFragment.Height);
        }

        /// <summary>
        /// Checks whether any of the tile boundaries on this particle are also boundaries for the tile *not* containing the particle.
        /// </summary>
        /// <param name="particleFragment">The particle to check</param>
        /// <param name="datasetTileProvider">The tile provider containing the tiles</param>
        /// <returns>True if at least one of the particle's tile boundaries represent pixels inside the dataset; otherwise, false.</returns>
        public static bool ContainsPixelsOnAdjacentTile<T>(this IParticleFragment<T> particleFragment, ITileProvider datasetTileProvider)
            where T : struct
        {
            // True only when the fragment touches a tile edge and a tile actually exists on that
            // side; an edge at the outside of the dataset or next to a hole does not count.
            foreach (var direction in PixelEdgeFactory.Directions)
            {
                if (particleFragment.TileBoundary(direction) &&
                    datasetTileProvider.GetNeighbour(particleFragment.TileId, direction) != Id.TileId.NullTileId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Translate a point that is relative to the particle origin to
        /// instead be relative to the tile origin.
        /// </summary>
        /// <param name="particleFragment">The particle containing the point</param>
        /// <param name="particleCoordinate">The point to translate</param>
        public static Point TransformParticleCoordinatesToTileCoordinates<T>(this IParticleFragment<T> particleFragment, Point particleCoordinate)
            where T : struct
        {
            var result = new Point(particleCoordinate.X + particleFragment.Left, particleCoordinate.Y + particleFragment.Top);
            return result;
        }

        /// <summary>
        /// Translate points that are relative to the particle origin to
        /// instead be relative to the tile origin.
        /// </summary>
        public static IEnumerable<Point> TransformParticleCoordinatesToTileCoordinates<T>(this IParticleFragment<T> particleFragment, IEnumerable<Point> particleCoordinates)
            where T : struct
        {
            return particleCoordinates.Select(p => particleFragment.TransformParticleCoordinatesToTileCoordinates(p)).ToList();
        }

        /// <summary>
        /// Translate a point that is relative to the tile origin to
        /// instead be relative to the particle origin.        
        /// </summary>
        /// <param name="particleFragment">The particle containing the point</param>
        /// <param name="tileCoordinate">The point to translate</param>
        public static Point TransformTileCoordinatesToParticleCoordinates<T>(this IParticleFragment<T> particleFragment, Point tileCoordinate)
            where T : struct
        {
            return new Point(tileCoordinate.X - particleFragment.Left, tileCoordinate.Y - particleFragment.Top);
        }

        /// <summary>
        /// Translate points that are relative to the tile origin to
        /// instead be relative to the particle origin.
        /// </summary>
        public static IEnumerable<Point> TransformTileCoordinatesToParticleCoordinates<T>(this IEnumerable<Point> tileCoordinates, IParticleFragment<T> particleFragment)
            where T : struct
        {
            return tileCoordinates.Select(p => particleFragment.TransformTileCoordinatesToParticleCoordinates(p)).ToList();
        }

        public static bool[] TileBoundariesAsArray<T>(this IParticleFragment<T> particleFragment)
            where T : struct
        {
            // The same direction order as GetBoundariesForTile, so the array can be passed to a
            // tile constructor.
            return PixelEdgeFactory.Directions.
                    Select(particleFragment.TileBoundary).ToArray();
        }
    }
}
