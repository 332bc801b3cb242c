using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Welteren.Utils.Common.ArrayHelpers;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    using Classification;

    /// <summary>
    /// Represents a contiguous segment of a measurement (e.g. a density measurement) which can be entirely described by its bounding rectangle and mask
    /// of points in to the rectangle which do contain valid data
    /// </summary>
    public class RegionSegment : IContiguousPixelData<byte>
    {
        public byte this[int x, int y] => Pixels[y, x, 0];
        public int ScanlineStride { get; }
        public int TopLeftPixelOffset { get; }
        public byte[,,] Pixels { get; }
        public int Width { get; }
        public int Height { get; }
        public long TotalArea => (long) Width * Height;
        public Point Location { get; }

        /// <summary>
        /// Keyed by (height, width). Weak references let the GC reclaim masks that no segment still
        /// holds, so the cache never keeps a mask alive on its own.
        /// </summary>
        private static readonly ConcurrentDictionary<(int h, int w), WeakReference<byte[,,]>> WhiteCache
             = new ConcurrentDictionary<(int h, int w), WeakReference<byte[,,]>>();
        
        /// <summary>
        /// Callers share the returned array, so it must never be written to; one write would change
        /// every segment of that size built without a mask.
        /// </summary>
        private static byte[,,] GetWhiteMask(int height, int width)
        {
            // There's no guarantee that this collection won't have hundreds of thousands of regions so we should
            // try not to create a new byte[h,w,1] and instead reuse them where possible - they are immutable
            // Assumption - all whole mask segments will be white and we can fill them in with whites afterwards
            if (WhiteCache.TryGetValue((height, width), out var weakref) && weakref.TryGetTarget(out var whiteMask))
                return whiteMask;

            var mask = new byte[height, width, 1];
            mask.Fill<byte>(255);
            weakref = new WeakReference<byte[,,]>(mask);
            // A concurrent caller may replace the entry for the same size; both masks stay valid,
            // and only the last one is kept for reuse.
            WhiteCache.AddOrUpdate((height, width), k => weakref, (k, old) => weakref);
            return mask;
        }

        /// <summary>
        /// With no mask, every pixel in the rectangle counts as inside the segment. A given mask is
        /// used as-is without copying, and its dimensions are expected to be [Height, Width, 1].
        /// </summary>
        public RegionSegment(Rectangle region, byte[,,] mask = null)
        {
            Location = region.Location;
            Width = region.Width;
            Height = region.Height;
            Pixels = mask ?? GetWhiteMask(Height, Width);
            ScanlineStride = Width;
            TopLeftPixelOffset = 0;
        }
      
        /// <summary>
        /// Yields image coordinates, not mask coordinates, for every nonzero mask value, scanning
        /// row by row.
        /// </summary>
        public IEnumerable<Point> GetAllPoints()
        {
            for (var y = 0; y < Height; y++)
            {
                for (var x = 0; x < Width; x++)
                {
                    if (Pixels[y,x,0] > 0)
                        yield return new Point(Location.X + x, Location.Y + y);
                }
            }
        }

        /// <summary>
        /// Recounted on every read in O(Width*Height); cache the result if it is used in a loop.
        /// </summary>
        public int PixelCount
        {
            get
            {
                var areaPixel = 0;
                for (var y = 0; y < Height; y++)
                {
                    for (var x = 0; x < Width; x++)
                    {
                        if (Pixels[y, x, 0] > 0)
                            areaPixel+=1;
                    }
                }

                return areaPixel;
            }
        }

        public bool ContainsAnyPoints => GetAllPoints().Any();

        public Rectangle Bounds => new Rectangle(Location, new Size(Width, Height));

        /// <summary>
        /// Compares bounding rectangles only, so two segments whose masks share no pixel can still
        /// be reported as intersecting.
        /// </summary>
        public bool IntersectsWith(RegionSegment other)
        {
            return Bounds.IntersectsWith(other.Bounds);
        }

        /// <summary>
        /// The new segment shares this mask array rather than copying it.
        /// </summary>
        public RegionSegment Translate(Size offset)
        {
            return new RegionSegment(new Rectangle(Location + offset, new Size(Width, Height)), Pixels);
        }

        /// <summary>
        /// Intersects this segment with the given rectangle in image coordinates
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public RegionSegment Intersect(Rectangle rect)
        {
            var imageBounds = Bounds;
            var newBounds = imageBounds;

            // This intersects the borders of this RegionSegment with the given rectangle
            newBounds.Intersect(rect);

            // Create a new mask of the necessary size
            var newMask = new byte[newBounds.Height, newBounds.Width, 1];
            var dx = newBounds.X - imageBounds.X; // offset in new mask to take source pixels from
            var dy = newBounds.Y - imageBounds.Y; // offset in new mask to take source pixels from
            for (var y = 0; y < newBounds.Height; y++) // For each pixel in the new mask
            for (var x = 0; x < newBounds.Width; x++)
                CopyPixelsIntoMask(dx, dy, newMask, Pixels, y, x);

            return new RegionSegment(newBounds, newMask);
        }

        /// <summary>
        /// Copies pixels from ourPixels to newMask with an x and y offset of (dx, dy) (read from the other direction)
        /// e.g. newMask[0,0] = ourPixels[0 + dx, 0 + dy] etc.
        /// </summary>
        /// <param name="dx"></param>
        /// <param name="dy"></param>
        /// <param name="newMask"></param>
        /// <param name="ourPixels"></param>
        /// <param name="y"></param>
        /// <param name="x"></param>
        private static void CopyPixelsIntoMask(int dx, int dy, byte[,,] newMask, byte[,,] ourPixels, int y, int x)
        {
            var oldMaskX = x + dx;
            var oldMaskY = y + dy;
            newMask[y, x, 0] = ourPixels[oldMaskY, oldMaskX, 0];
        }

        public void Dispose()
        {
            
        }

        public override string ToString()
        {
            return $"RegionSegment: {Bounds}";
        }
    }
}
