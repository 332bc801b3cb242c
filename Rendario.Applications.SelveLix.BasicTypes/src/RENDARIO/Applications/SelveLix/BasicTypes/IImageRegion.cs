namespace Rendario.Applications.SelveLix.BasicTypes
{
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// Describes an image region, where the bounds represents the area of operations performed
    /// on the associated image, and included pixels represent the subset of operations that
    /// should be performed (or appear to be performed).
    /// </summary>
    public interface IImageRegion
    {
        /// <summary>
        /// The bounds of the region, that are relative to the (optional) provided
        /// coordinate space that was provided when the image region was created. By
        /// default, the bounds are positive and start from (0,0).
        /// </summary>
        Rectangle Bounds { get; }

        /// <summary>
        /// Gets the included pixels within this image region. This field can be null, which indicates
        /// the entire image region.
        /// </summary>
        IEnumerable<Point> IncludedPixels { get; }

        /// <summary>
        /// Reports whether the region includes any pixels.
        /// </summary>
        bool HasPixels { get; }

        /// <summary>
        /// Included pixels expressed as segments rather than single points.
        /// </summary>
        ICollection<RegionSegment> IncludedAreas { get; }

        bool Includes(Point position);

        bool Intersects(Rectangle rectangle);

        /// <summary>
        /// Translate the image region in the image coordinate space.
        /// </summary>
        /// <example>
        /// Original bounds: { X = 0, Y = 0, Width = 10, Height = 10 }
        /// Offset: 5,5
        /// Original included pixels: { },
        /// Resulting image region bounds: { X = 5, Y = 5, Width = 10, Height = 10 }
        /// </example>
        IImageRegion Translate(Size offset);

        /// <summary>
        /// Intersects the image region's bounds and the global bounds.
        /// </summary>
        /// <param name="globalBounds">Region that defines the global bounds to intersect the image regions bounds with.</param>
        ImageRegion Intersect(Rectangle globalBounds);

        /// <summary>
        /// Number of pixels in the region; callers should check HasPixels for the empty case.
        /// </summary>
        int PixelCount { get; }
    }
}
