/*
 * Holds one grain as a single-channel byte mask, indexed [y, x, 0], whose pixel (0,0) sits at the
 * top-left of Bounds in the parent image, together with the grain's size in microns. A pixel
 * belongs to the grain when its value is exactly 255. Merge first grows the mask so that it covers
 * the other grain's bounds. It then ORs the other grain's 255 pixels into the grown mask at the
 * offset between the two top-left corners. Bounds, Width, Height, ScanlineStride and Pixels are
 * replaced together on growth, while the micron sizes and initialPixelWidth keep their
 * construction values.
 */
using System;
using System.Drawing;
using Rendario.Applications.SelveLix.BasicTypes.Classification;
using Rendario.Applications.SelveLix.Report.Types;

namespace ImageProcessing.ParticleProcessing
{
    public class GrainRegion : IGrainRegion
    {
        public override string ToString()
        {
            return $"({Bounds.X},{Bounds.Y}) ({Bounds.Width}x{Bounds.Height}), {this.AreaInMicrons}um2";
        }

        /// <summary>
        /// Wraps the raw micron doubles in their strongly typed forms and delegates to the main
        /// constructor.
        /// </summary>
        public GrainRegion(Rectangle boundary, byte[,,] grainMask, double widthInMicrons, double heightInMicrons, double areaInMicrons)
            : this(boundary, grainMask, StronglyTypedDouble<LengthMicrons>.Create(widthInMicrons), StronglyTypedDouble<LengthMicrons>.Create(heightInMicrons), StronglyTypedDouble<AreaMicronsSquared>.Create(areaInMicrons))
        {
        }

        /// <summary>
        /// The mask array is kept by reference, not copied, so writes through the indexer reach the
        /// caller's array until a merge swaps in a larger one; it must be at least Height rows by
        /// Width columns.
        /// </summary>
        public GrainRegion(Rectangle boundary, byte[,,] grainMask, LengthMicrons widthInMicrons, LengthMicrons heightInMicrons, AreaMicronsSquared grainArea)
        {
            Pixels = grainMask;
            this.Bounds = boundary;
            this.ScanlineStride = boundary.Width;
            this.initialPixelWidth = boundary.Width;
            this.TopLeftPixelOffset = 0;
            this.Width = boundary.Width;
            this.Height = boundary.Height;
            this.WidthInMicrons = widthInMicrons.Value;
            this.HeightInMicrons = heightInMicrons.Value;
            this.AreaInMicrons = grainArea.Value;
        }

        /// <summary>
        /// Takes (x, y) but reads the array as [y, x], row first, and only ever touches channel 0.
        /// </summary>
        public byte this[int x, int y]
        {
            get => this.Pixels[y, x, 0];
            set => this.Pixels[y, x, 0] = value;
        }

        /// <summary>
        /// Divides the micron width by the pixel width at construction, e.g. 50 µm over 100 px
        /// gives 0.5 µm per pixel; using initialPixelWidth keeps the result stable after Merge
        /// widens Bounds.
        /// </summary>
        public MicronsPerPixel ImageResolution
        {
            get => StronglyTypedDouble<MicronsPerPixel>.Create(WidthInMicrons / initialPixelWidth);
        }

        private readonly int initialPixelWidth;

        public double WidthInMicrons { get; }

        public double HeightInMicrons { get; }

        /// <summary>
        /// Set once at construction; Merge does not recompute it.
        /// </summary>
        public double AreaInMicrons { get; }

        public Rectangle Bounds { get; private set; }

        public int ScanlineStride { get; private set; }

        public int TopLeftPixelOffset { get; private set; }

        public byte[,,] Pixels { get; private set; }

        public int Width { get; private set; }

        public int Height { get; private set; }

        /// <summary>
        /// The expansion must come first: it moves Bounds.Left/Top, and the offsets below are taken
        /// against the grown bounds so every merged pixel lands inside the new array.
        /// </summary>
        public void Merge(GrainRegion grainToMerge)
        {
            this.ExpandBoundsAndPixels(grainToMerge);

            int mergeGrainStartX;
            int mergeGrainStartY;
            int currentGrainStartXInMergingSpace;
            int currentGrainStartYInMergingSpace;
            int offsetFromCurrentToMergingX;
            int offsetFromCurrentToMergingY;

            mergeGrainStartX = grainToMerge.Bounds.Left;
            mergeGrainStartY = grainToMerge.Bounds.Top;
            currentGrainStartXInMergingSpace = this.Bounds.Left;
            currentGrainStartYInMergingSpace = this.Bounds.Top;
            // Both offsets are zero or positive because the grown bounds contain grainToMerge.
            // Example: this at (10,10) 5x5 merged with (8,12) 4x2 grows to (8,10) 7x5, giving
            // offsets (0,2), so source pixel (0,0) is written at (0,2).
            offsetFromCurrentToMergingX = mergeGrainStartX - currentGrainStartXInMergingSpace;
            offsetFromCurrentToMergingY = mergeGrainStartY - currentGrainStartYInMergingSpace;
            for (int x = 0; x < grainToMerge.Bounds.Width; x++)
            {
                for (int y = 0; y < grainToMerge.Bounds.Height; y++)
                {
                    // Only pixels set to 255 in the source are written, and nothing is cleared, so
                    // the result is the union of both masks.
                    bool grainPixelSet = this.IsPixelPartOfGrain(grainToMerge, x, y);
                    if (grainPixelSet)
                    {
                        int mergingX = x + offsetFromCurrentToMergingX;
                        int mergingY = y + offsetFromCurrentToMergingY;
                        this.SetPixelAsPartOfGrain(mergingX, mergingY);
                    }
                }
            }
        }

        private bool IsPixelPartOfGrain(GrainRegion grainRegion, int x, int y)
        {
            return grainRegion[x, y] == 255;
        }

        private void SetPixelAsPartOfGrain(int x, int y)
        {
            this[x, y] = 255;
        }

        /// <summary>
        /// The edge differences are negative on left/top and positive on right/bottom when
        /// grainToMerge sticks out. Example: this (10,10) 5x5 and other (8,12) 10x2 give left -2
        /// and right +3, so the new bounds are (8,10) 10x5.
        /// </summary>
        private void ExpandBoundsAndPixels(GrainRegion mergingGrain)
        {
            const int expectedPixelChannels = 1;

            int left = mergingGrain.Bounds.Left - this.Bounds.Left;
            int top = mergingGrain.Bounds.Top - this.Bounds.Top;
            int right = mergingGrain.Bounds.Right - this.Bounds.Right;
            int bottom = mergingGrain.Bounds.Bottom - this.Bounds.Bottom;

            var isExpansionLeft = left < 0;
            var isExpansionUp = top < 0;
            var isExpansionRight = right > 0;
            var isExpansionDown = bottom > 0;

            // When grainToMerge lies fully inside the current bounds, the mask and bounds stay as
            // they are.
            if (!isExpansionLeft && !isExpansionUp && !isExpansionRight && !isExpansionDown) return;

            var leftExpansion = isExpansionLeft ? Math.Abs(left) : 0;
            var topExpansion = isExpansionUp ? Math.Abs(top) : 0;
            // Width grows by the left overhang plus any right overhang, because the right overhang
            // is measured from the old right edge.
            var addToWidth = isExpansionRight ? (leftExpansion + right) : (leftExpansion);
            var addToHeight = isExpansionDown ? (topExpansion + bottom) : (topExpansion);

            var newBounds = new Rectangle(Bounds.Left - leftExpansion, Bounds.Top - topExpansion, Bounds.Width + addToWidth, Bounds.Height + addToHeight);
            // The new mask always has one channel, and only channel 0 of the old mask is carried
            // over.
            var newPixels = new byte[newBounds.Height, newBounds.Width, expectedPixelChannels];

            // Clear all
            for (int x = 0; x < newBounds.Width; x++)
            {
                for (int y = 0; y < newBounds.Height; y++)
                {
                    newPixels[y, x, 0] = 0;
                }
            }

            // Copy old pixels
            for (int x = 0; x < Bounds.Width; x++)
            {
                for (int y = 0; y < Bounds.Height; y++)
                {
                    byte oldPixel = Pixels[y, x, 0];
                    // Old pixels shift right and down by the left/top growth, so they keep their
                    // absolute image position.
                    int newX = x + (leftExpansion);
                    int newY = y + (topExpansion);
                    newPixels[newY, newX, 0] = oldPixel;
                }
            }

            // Bounds, stride, size and pixels are updated together so that the indexer and the
            // loops that use Width/Height stay consistent.
            this.Bounds = newBounds;
            this.ScanlineStride = newBounds.Width;
            this.Width = Bounds.Width;
            this.Height = Bounds.Height;
            this.Pixels = newPixels;
        }

        /// <summary>
        /// Grains match only with identical Bounds and identical channel-0 bytes at every pixel;
        /// the micron sizes are not compared.
        /// </summary>
        public bool IsSameGrain(GrainRegion otherGrain)
        {
            if (!otherGrain.Bounds.Equals(this.Bounds))
            {
                return false;
            }

            for (int x = 0; x < this.Width; x++)
            {
                for (int y = 0; y < this.Height; y++)
                {
                    if (this[x, y] != otherGrain[x, y])
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Does nothing; the mask is a managed array.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
