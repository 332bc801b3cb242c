/*
 * Geometry helpers for particles: inclusive right and bottom edges, a bounding rectangle, a
 * single-fragment add that forwards to AddFragments, and a lookup telling, for each direction,
 * whether a particle touches that side of a tile.
 */
using ClassifiedResult.Types;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ClassifiedResult.Interface.Particles
{
    public static class ParticleExtensions
    {
        public static long Right<T>(this IParticle<T> particle) where T : struct
        {
            // Right is inclusive: a particle at Left 10 with Width 5 covers columns 10 to 14, so
            // this returns 14.
            return particle.Left + particle.Width - 1;
        }

        public static long Bottom<T>(this IParticle<T> particle) where T : struct
        {
            return particle.Top + particle.Height - 1;
        }

        public static Rectangle Bounds<T>(this IParticle<T> particle)
            where T : struct
        {
            return new Rectangle(particle.Left, particle.Top, particle.Width, particle.Height);
        }

        public static void AddFragment<T>(this IParticle<T> particle, IParticleFragment<T> particleFragment)
            where T : struct
        {
            // Wraps the fragment in a one-element array so that the particle's own AddFragments
            // handles it like any batch.
            particle.AddFragments(new [] {particleFragment});
        }

        /// <summary>
        /// Builds one entry per direction in PixelEdgeFactory.Directions. Left and top are true
        /// when the particle's corner coordinate is 0. Right and bottom are true only when the
        /// corner equals the tile's Width or Height, for example X == 256 on a 256-wide tile.
        /// </summary>
        public static Dictionary<PixelEdge, bool> CreateNewParticleBoundaryLookup(this DataSource.ITile tile, Point particleTopLeft, Point particleBottomRight)
        {
            return PixelEdgeFactory.Directions.ToDictionary(
                direction => direction,
                direction =>
                {
                    switch (direction)
                    {
                        case PixelEdge.Left:
                            return particleTopLeft.X == 0;
                        case PixelEdge.Right:
                            return particleBottomRight.X == tile.Width;
                        case PixelEdge.Bottom:
                            return particleBottomRight.Y == tile.Height;
                        case PixelEdge.Top:
                            return particleTopLeft.Y == 0;
                        default:
                            // Any direction other than the four named edges throws, so Directions
                            // must hold only these four.
                            throw new ArgumentOutOfRangeException(nameof(direction), direction, null);
                    }
                });
        }
    }
}
