/*
 * The shared base for one particle's piece inside a single tile. It holds a mask image and a BSE
 * image of the same size, both single-channel Emgu images of type T. Position is given in tile
 * pixels as Left and Top, with inclusive Right and Bottom. Subclasses decide which pixel values
 * count as foreground, and the edge, all-pixel and ContainsAny queries all pass through that one
 * override. Dispose releases both images.
 */
namespace ClassifiedResult.Types.Particles
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using Id;
    using Interface.Particles;

    using Emgu.CV;
    using Emgu.CV.Structure;

    using Welteren.Utils.Common.ArrayHelpers;

    public abstract class ParticleFragmentBase<T> : IParticleFragment<T> where T : struct
    {
        private readonly Dictionary<PixelEdge, bool> _tileBoundaries;
        private readonly Image<Gray, T> _mask;
        private readonly Image<Gray, T> _bse;

        /// <summary>
        /// Receives fragment-local points and returns those the subclass treats as foreground.
        /// </summary>
        protected abstract IEnumerable<Point> GetForegrounPixeldCoordinates(IEnumerable<Point> coordinates);

        protected ParticleFragmentBase(TileId tileId, ParticleFragmentId fragmentId,
            int tileLeft, int tileTop,
            int width, int height,
            Dictionary<PixelEdge, bool> tileBoundaries,
            T initialValue)
        {
            // Exactly four entries are required, meant as one per edge. Only the count is checked,
            // not which keys are present.
            if (tileBoundaries == null || tileBoundaries.Count != 4)
            {
                throw new ArgumentException("Boundary array should be length 4", nameof(tileBoundaries));
            }

            _mask = new Image<Gray, T>(new Size(width, height));
            _bse = new Image<Gray, T>(new Size(width, height));

            TileId = tileId;
            FragmentId = fragmentId;
            Left = tileLeft;
            Top = tileTop;
            Width = width;
            Height = height;
            // The mask is stored tightly packed, so the stride equals the width and there is no
            // leading offset.
            ScanlineStride = Width;
            TopLeftPixelOffset = 0;
            _tileBoundaries = tileBoundaries;

            // Both images get their size before anything else. The mask is then initialised
            // through Fill with initialValue, which subclasses use as their background value.
            Pixels.Fill(initialValue);
        }

        protected ParticleFragmentBase(
            TileId tileId,
            ParticleFragmentId fragmentId,
            int tileLeft, int tileTop,
            int width, int height,
            Dictionary<PixelEdge, bool> tileBoundaries,
            T initialValue, T[,,] maskData, T[,,] bseData, Point[] perimeter, int pixelCountIncludingInternalPorosity, double greensCount)
            : this(tileId, fragmentId, tileLeft, tileTop, width, height, tileBoundaries, initialValue)
        {
            // The supplied arrays replace the image data after the base constructor has already
            // run Fill, so that fill does not carry through. The arrays are expected to match
            // width and height.
            _mask.Data = maskData;
            _bse.Data = bseData;
            Perimeter = perimeter;
            PixelCountIncludingInternalPorosity = pixelCountIncludingInternalPorosity;
            GreensCount = greensCount;
        }

        /// <summary>
        /// Moves the fragment without touching its pixels. Right and Bottom follow, because they
        /// are computed from Left and Top.
        /// </summary>
        public void SetPosition(int left, int top)
        {
            Left = left;
            Top = top;
        }

        public TileId TileId { get; }

        public ParticleFragmentId FragmentId { get; }

        public int Left { get; private set; }

        public int Top { get; private set; }

        /// <summary>
        /// Inclusive edges: with Left 10 and Width 5, Right is 14.
        /// </summary>
        public int Right => Left + Width - 1;
        public int Bottom => Top + Height - 1;

        public Point[] Perimeter { get; private set; }

        public int PixelCountIncludingInternalPorosity { get; private set; }

        public double GreensCount { get; private set; }

        public bool TileBoundary(PixelEdge edge)
        {
            return _tileBoundaries[edge];
        }

        public int Width { get; }

        public int Height { get; }

        public int ScanlineStride { get; }

        public int TopLeftPixelOffset { get; }


        public T[,,] Pixels => _mask.Data;

        public T[,,] BsePixels => _bse.Data;

        /// <summary>
        /// Takes (x, y) in fragment-local coordinates and reads the mask in row-first [y, x, 0]
        /// order.
        /// </summary>
        public T this[int x, int y]
        {
            get => Pixels[y, x, 0];
            set => Pixels[y, x, 0] = value;
        }

        /// <summary>
        /// Returns the fragment-local points along one edge. Left and Right give a column of Height
        /// points, and Top and Bottom give a row of Width points.
        /// </summary>
        private IEnumerable<Point> GetPointsOnEdge(PixelEdge edge)
        {
            switch (edge)
            {
                case PixelEdge.Left:
                    return Enumerable.Range(0, Height).Select(n => new Point(0, n));
                case PixelEdge.Right:
                    return Enumerable.Range(0, Height).Select(n => new Point(Width - 1, n));
                case PixelEdge.Bottom:
                    return Enumerable.Range(0, Width).Select(n => new Point(n, Height - 1));
                case PixelEdge.Top:
                    return Enumerable.Range(0, Width).Select(n => new Point(n, 0));
                default:
                    throw new ArgumentException("Unknown direction");
            }
        }

        public IEnumerable<Point> GetForegroundPixelCoordinates()
        {
            return GetForegrounPixeldCoordinates(AllPoints);
        }

        /// <summary>
        /// Walks the points row by row, with n mapping to (n % Width, n / Width). With Width 4, n =
        /// 5 gives (1, 1).
        /// </summary>
        private IEnumerable<Point> AllPoints =>
            Enumerable.Range(0, Width * Height).Select(n => new Point(n % Width, n / Width));

        public IEnumerable<Point> GetEdgeCoordinates(PixelEdge edge)
        {
            var edgeCoordinates = GetPointsOnEdge(edge);
            return GetForegrounPixeldCoordinates(edgeCoordinates);
        }

        /// <summary>
        /// Points are clipped to the fragment first, so ContainsAny can take any coordinates
        /// without the indexer going out of range.
        /// </summary>
        private IEnumerable<Point> IntersectWithParticle(IEnumerable<Point> coordinates)
        {
            return coordinates.Where(p => p.X >= 0 && p.Y >= 0 && p.X < Width && p.Y < Height);
        }

        public bool ContainsAny(IEnumerable<Point> points)
        {
            var intersectedPoints = IntersectWithParticle(points);
            return GetForegrounPixeldCoordinates(intersectedPoints).Any();
        }

        public override string ToString()
        {
            return $"Mask: Id {FragmentId.Id} from tile {TileId.Id}";
        }
        /// <summary>
        /// Releases both images.
        /// </summary>
        public void Dispose()
        {
            _mask?.Dispose();
            _bse?.Dispose();
        }
    }
}
