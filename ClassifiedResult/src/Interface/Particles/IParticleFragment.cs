#region

using System;
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.SelveLix.BasicTypes.Classification;
using ClassifiedResult.Id;
using ClassifiedResult.Types;

#endregion

namespace ClassifiedResult.Interface.Particles
{
    /// <summary>
    /// One piece of a particle lying inside a single tile; it is disposable because it owns pixel
    /// data.
    /// </summary>
    public interface IParticleFragment<T> : IContiguousPixelData<T>, IDisposable where T : struct
    {
        int Left { get; }
        int Top { get; }
        /// <summary>
        /// Lets the fragment be moved after it is created, for example into particle coordinates.
        /// </summary>
        void SetPosition(int left, int top);
        TileId TileId { get; }
        ParticleFragmentId FragmentId { get; }

        /// <summary>
        /// The perimeter of the particle.   This is an ordered collection of edges, the edges are in a pixel wide boundary
        /// around the fragment.  This is used ot build the particle perimeter.   
        /// </summary>
        Point[] Perimeter { get; }

        int PixelCountIncludingInternalPorosity { get; }
        double GreensCount { get; }

        /// <summary>
        /// True when the fragment touches that edge of its tile, so it may join a fragment in the
        /// neighbouring tile.
        /// </summary>
        bool TileBoundary(PixelEdge edge);

        /// <summary>
        /// Gets the coordinates of a particle fragment edge, the edge is the outer edge or the fragment. 
        /// </summary>
        IEnumerable<Point> GetEdgeCoordinates(PixelEdge direction);

        IEnumerable<Point> GetForegroundPixelCoordinates();

        bool ContainsAny(IEnumerable<Point> coordinates);


        /// <summary>
        ///     The BSE pixels of the fragment.
        /// </summary>
        T[,,] BsePixels { get; }
    }
}
