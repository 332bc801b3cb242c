namespace ImageProcessing.GrainProcessing
{
    using System;
    using System.Drawing;
    using System.Configuration;

    /// <summary>
    /// <para>Merges multiple <see cref="GrainPathInputDataSubRegion"/>s into a single "merged grain mask".</para>
    /// <para>This class prepares the mask which describes the shape of the grain for the <see cref="CompoundPerimeterGenerator"/></para>
    /// </summary>
    public class GrainMaskGenerator : IGrainMaskGenerator
    {
        /// <summary>
        /// The maximum can be overridden through app settings; an unparsable or missing value
        /// leaves it at 4096.
        /// </summary>
        private static readonly int DefaultMaximumGrainSize;
        static GrainMaskGenerator()
        {
            DefaultMaximumGrainSize = 4096;

            if (int.TryParse(ConfigurationManager.AppSettings["GrainMaskGeneratorMaximumNativeSizeInPixels"], out int value))
            {
                DefaultMaximumGrainSize = value;
            }
        }

        /// <summary>
        /// Produce a merged mask that will fit into approximately *this* sized bitmap.
        /// </summary>
        public Size MaximumSize { get; } = new Size(DefaultMaximumGrainSize, DefaultMaximumGrainSize);

        public GrainMaskGenerator()
        {
        }

        public IMergedMask CreateMergedMask(IGrainPathInputData grain)
        {
            Rectangle grainBounds = grain.GrainGlobalBounds;
            byte[,,] mergedMask = CreateDestinationMergedMask(grainBounds, out int horizontalSubscaledFactor, out int verticalSubscaledFactor);

            // Sub-regions are OR-merged; overlapping regions simply set the same pixels to 255.
            foreach (var subRegion in grain.SubRegions)
            {
                byte[,,] maskData = subRegion.MaskData;

                int offsetX = subRegion.GlobalBounds.Left - grainBounds.Left;
                int offsetY = subRegion.GlobalBounds.Top - grainBounds.Top;

                for (int subX = 0; subX < subRegion.GlobalBounds.Width; ++subX)
                {
                    int x = subX + offsetX;

                    int downScaledX = x / horizontalSubscaledFactor;

                    // Only every factor-th full-resolution pixel is sampled, which keeps
                    // destination indexes below the ceiling-sized mask.
                    if (x % horizontalSubscaledFactor != 0)
                    {
                        continue;
                    }

                    for (int subY = 0; subY < subRegion.GlobalBounds.Height; ++subY)
                    {
                        int y = subY + offsetY;
                        int downScaledY = y / verticalSubscaledFactor;

                        if (y % verticalSubscaledFactor != 0)
                        {
                            continue;
                        }

                        // Any non-zero source value counts as part of the grain.
                        if (maskData[subY, subX, 0] > 0)
                        {
                            mergedMask[downScaledY, downScaledX, 0] = 255;
                        }
                    }
                }
            }

            return new MergedObjectMask(grainBounds, mergedMask, horizontalSubscaledFactor, verticalSubscaledFactor);
        }

        private byte[,,] CreateDestinationMergedMask(Rectangle grainBounds, out int horizontalSubscaledFactor, out int verticalSubscaledFactor)
        {
            horizontalSubscaledFactor = 1;
            verticalSubscaledFactor = 1;

            int width = grainBounds.Width;
            int height = grainBounds.Height;

            // Wow, tricky integer arithmetic! It looks like writing subscaledWidth = (width / subscaledFactor) + ((width % subscaledFactor) > 0 ? 1 : 0);
            // is a simple way to state the same thing as requiring the use of Ceiling..., just a lot less error-prone. You can float cast to double and then
            // use Ceiling(), but who am I kidding.
            // ... and then going into the x,y loop, using (x % subscaledFactor) == 0 as a requirement for a pixel to be selected.

            while (width / horizontalSubscaledFactor > MaximumSize.Width)
            {
                ++horizontalSubscaledFactor;
            }

            while (height / verticalSubscaledFactor > MaximumSize.Height)
            {
                ++verticalSubscaledFactor;
            }

            // Ceiling keeps room for the last sampled column. For example, 9000/3 is 3000, and
            // 10/3 becomes 4 for indexes 0, 3, 6 and 9.
            width  = (int)Math.Ceiling(width  / (double)horizontalSubscaledFactor);
            height = (int)Math.Ceiling(height / (double)verticalSubscaledFactor);

            var size = new Size(width, height);
            var mergedMask = new byte[size.Height, size.Width, 1];
            
            return mergedMask;
        }
    }
}
