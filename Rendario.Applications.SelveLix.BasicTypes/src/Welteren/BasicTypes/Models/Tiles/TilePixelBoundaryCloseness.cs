/*
 * Caches a tile's region edges so that distances from a pixel to an edge, and global-to-local
 * conversions, read plain fields. The nested Boundary enum names four sides and four corners, and
 * GetOppositeBoundary pairs each one with its opposite. VisibleTilePixelFactory uses these when it
 * scores which overlapping tile owns a pixel.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Welteren.BasicTypes.Models.Tiles;
using System;
using System.Drawing;

namespace Welteren.BasicTypes.Models.Tiles
{
    /// <summary>
    /// This class simply encapsulates some common functions related to pixel boundaries.
    /// </summary>
    internal sealed class TilePixelBoundaryCloseness
    {
        private readonly int _left;
        private readonly int _top;
        private readonly int _right;
        private readonly int _bottom;
        public Tile CurrentTile { get; }

        public enum Boundary
        {
            Left,
            Top,
            Right,
            Bottom,
            TopLeft,
            TopRight,
            BottomRight,
            BottomLeft,
        }

        /// <summary>
        /// Each of the eight named values maps to its opposite. Any other value, such as an
        /// out-of-range cast, throws.
        /// </summary>
        public static Boundary GetOppositeBoundary(ref Boundary boundary)
        {
            switch (boundary)
            {
                case Boundary.Left:
                    return Boundary.Right;
                case Boundary.Top:
                    return Boundary.Bottom;
                case Boundary.Right:
                    return Boundary.Left;
                case Boundary.Bottom:
                    return Boundary.Top;
                case Boundary.TopLeft:
                    return Boundary.BottomRight;
                case Boundary.TopRight:
                    return Boundary.BottomLeft;
                case Boundary.BottomRight:
                    return Boundary.TopLeft;
                case Boundary.BottomLeft:
                    return Boundary.TopRight;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Rectangle.Right and Bottom are exclusive (X + Width, Y + Height). For example, a region
        /// at X 100 with width 50 gives _right 150.
        /// </summary>
        public TilePixelBoundaryCloseness(Tile tile)
        {
            var bounds = tile.Region;
            _left = bounds.Left;
            _top = bounds.Top;
            _right = bounds.Right;
            _bottom = bounds.Bottom;
            CurrentTile = tile;
        }

        /// <summary>
        /// So we can pull this value once and re-use it throughout the calculations, subtracting a vector is faster.
        /// </summary>
        public Point ConvertToLocalCoordinate(ref Point globalCoordinate)
        {
            Point result = globalCoordinate;
            // For example, a tile at (100, 200) turns global (130, 220) into local (30, 20). This
            // is the index into per-tile pixel arrays.
            result.Offset(-_left, -_top);
            return result;
        }

        /// <summary>
        /// See if the other tile is closer or farther in comparison to us.
        ///
        /// Remember:
        /// left top = 0,0
        /// right bottom = imageWidth, imageHeight
        /// </summary>
        internal double GetDistanceFromBoundary(ref Point p, ref Boundary boundary)
        {
            // Only the four sides are handled, so the corner values reach the default case and
            // throw. Because Right and Bottom are exclusive, with _left 100 and _right 150, pixel
            // X 149 is 1 from Right and 49 from Left.
            switch (boundary)
            {
                case Boundary.Left:
                    return p.X - _left;
                case Boundary.Top:
                    return p.Y - _top;
                case Boundary.Right:
                    return _right - p.X;
                case Boundary.Bottom:
                    return _bottom - p.Y;
                default:
                    throw new NotImplementedException();
            }
        }

        public override string ToString()
        {
            // This prints the tile's grid coordinates, not pixel coordinates.
            return $"({CurrentTile.TileId.X},{CurrentTile.TileId.Y})";
        }
    }
}
