/*
 * Immutable holder for a merged grain mask together with the grain's bounds and the horizontal and
 * vertical subscale factors that were used to shrink it. CompoundPerimeterGenerator uses these
 * factors to map contour points back to full scale.
 */
namespace ImageProcessing.GrainProcessing
{
    using System.Drawing;

    /// <summary>
    /// Holds a "merged grain mask" built from multiple <see cref="GrainPathInputDataSubRegion"/>s
    /// </summary>
    public class MergedObjectMask : IMergedMask
    {
        public Rectangle Bounds { get; }

        public byte[,,] MergedMask { get; }

        public int HorizontalSubscaledFactor { get; }
        public int VerticalSubscaledFactor { get; }

        public int MaskWidth { get; }
        public int MaskHeight { get; }
        
        internal MergedObjectMask(Rectangle bounds, byte[,,] mask, int horizontalSubscaledFactor, int verticalSubscaledFactor)
        {
            Bounds = bounds;
            MergedMask = mask;

            HorizontalSubscaledFactor = horizontalSubscaledFactor;
            VerticalSubscaledFactor = verticalSubscaledFactor;

            // The array is laid out as [row, column, channel], so dimension 1 gives the width and
            // dimension 0 the height.
            MaskWidth = mask.GetLength(1);
            MaskHeight = mask.GetLength(0);
        }
    }
}
