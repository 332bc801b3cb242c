using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Welteren.Utils.Common.ArrayHelpers;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    /// <summary>
    /// A representation of an image region of arbitary shape as List<RegionSegment>.
    /// Each region segment is defined by its (rectangular) bounds and a binary-map within those bounds
    /// describing whether a source image pixel is part of the region or not.
    ///
    /// For many banged-pixels its very performance inefficient as the 3D binary maps are stored in heap.
    /// </summary>
    public class ImageRegion : IImageRegion
    {
        public Rectangle Bounds { get; private set; }

        public ICollection<RegionSegment> IncludedAreas { get; private set; }
        public IEnumerable<Point> IncludedPixels
        {
            get
            {
                return IncludedAreas.SelectMany(r => r.GetAllPoints());
            }
        }

        public bool HasPixels
        {
            get
            {
                return IncludedAreas.Any(s => s.ContainsAnyPoints);
            }
        }  

        public int PixelCount
        {
            get
            {
                return IncludedAreas.Sum(r => r.PixelCount);
            }
        }

        /// <summary>
        /// Creates a new ImageRegion consisting of a single pixel
        /// </summary>
        public ImageRegion(Point coords)
        {
            // The single pixel is a one-by-one segment whose only mask entry is set to 255.
            Bounds = new Rectangle(coords, new Size(1, 1));

            var r = new RegionSegment(Bounds, new byte[1, 1, 1] { { { 255 } } });
            IncludedAreas = new[] { r };
        }

        /// <summary>
        /// Creates a new ImageRegion covering the provided rectangle completely
        /// </summary>
        /// <param name="rect"></param>
        public ImageRegion(Rectangle rect)
        {
            Bounds = rect;

            // The mask is indexed [row, column, channel], so height comes first. Every entry is
            // set to 255, which marks the whole rectangle as included.
            var v = new byte[rect.Height, rect.Width, 1];
            v.Fill((byte)255);

            var r = new RegionSegment(Bounds, v);
            IncludedAreas = new[] { r };
        }

        /// <summary>
        /// Creates a new ImageRegion
        /// </summary>
        /// <param name="bounds">the rectangular outline where this region resides</param>
        /// <param name="includedAreas">the region-areas making up the image region</param>
        public ImageRegion(Rectangle bounds, IReadOnlyList<RegionSegment> includedAreas)
        {
            Bounds = bounds;
            // Segments with zero area are dropped, and the rest are sorted largest first so that
            // Any() checks hit big segments early. The list is a copy, so later changes to the
            // caller's list do not affect this region.
            IncludedAreas = includedAreas.Where(o => o.TotalArea > 0).OrderByDescending(a => a.TotalArea).ToList();
        }

        /// <summary>
        /// Creates a new ImageRegion, calculating the region bounds itself
        /// </summary>
        /// <param name="includedAreas"></param>
        public ImageRegion(IReadOnlyList<RegionSegment> includedAreas) :
            this(
                includedAreas.Any() ? includedAreas.Select(a => a.Bounds).Aggregate(Rectangle.Union) : Rectangle.Empty,
                includedAreas
            )
        {
        }

        public ImageRegion(IReadOnlyList<Rectangle> includedRectangles) :
            this(
                includedRectangles.Any() ? includedRectangles.Aggregate(Rectangle.Union) : Rectangle.Empty,
                includedRectangles.Select(r => new RegionSegment(r, null)).ToList()
            )
        {
        }

        public bool Includes(Point position)
        {
            // Only segment bounds are tested, not the masks. A point inside a segment rectangle
            // but outside its mask still counts as included.
            return Bounds.Contains(position) && IncludedAreas.Any(r => r.Bounds.Contains(position));
        }

        public bool Intersects(Rectangle rectangle)
        {
            // Tests segment rectangles only, so this can report an intersection where no masked
            // pixel lies inside the rectangle.
            return IncludedAreas.Any(r => r.Bounds.IntersectsWith(rectangle));
        }

        /// <summary>
        /// Creates a new ImageRegion by translating this region by the specified offset
        /// </summary>
        /// <param name="offset"></param>
        public IImageRegion Translate(Size offset)
        {
            // The outer bounds and every segment move by the same offset, which keeps them
            // aligned.
            return new ImageRegion(new Rectangle(Bounds.Location + offset, Bounds.Size),
                IncludedAreas.Select(a => a.Translate(offset)).ToList()
            );
        }

        /// <summary>
        /// Creates a new ImageRegion by intersecting this region with the provided rectangle
        /// (only the non-empty parts of the segments inside this rectangle are kept)
        /// </summary>
        public ImageRegion Intersect(Rectangle globalBounds)
        {
            // calculate intersection with each individual area
            var intersectedAreas = IncludedAreas
                .Select(a => a.Intersect(globalBounds))
                .Where(a => a.Width > 0 && a.Height > 0)
                .ToList();

            // determine the bounds enclosing the intersections
            var supBounds = intersectedAreas.Select(a => a.Bounds).ToList();
            // When nothing overlaps, the result is an empty region at the origin rather than one
            // at the original location.
            var intersectionBounds = supBounds.Any() ?
                supBounds.Aggregate(Rectangle.Union) : new Rectangle(0, 0, 0, 0);

            return new ImageRegion(intersectionBounds, intersectedAreas);
        }
    }
}
