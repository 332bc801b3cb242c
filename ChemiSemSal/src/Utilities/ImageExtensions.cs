/*
 * Changes an image's pixel format through ImageUtils or shrinks it by averaging square blocks of
 * pixels. Both return a new Image, except when binning by 1.
 */
using ChemiSemSal.EdsAnalysis.Interface;

namespace ChemiSemSal.Utilities
{
    internal static class ImageExtensions
    {
        public static Image Convert(this Image self, PixelFormat targetFormat)
        {
            var newData = ImageUtils.Convert(self.Data, self.PixelFormat, targetFormat);
            return new Image(targetFormat, self.Resolution, newData);
        }

        public static Image Rebin(this Image self, int binSize)
        {
            if (binSize == 1)
            {
                // A bin size of 1 returns the same instance, not a copy.
                return self;
            }

            if (binSize < 1)
            {
                throw new System.ArgumentException($"Bin size {binSize} must be greater or equal 1.");
            }

            var sumArea = binSize * binSize;
            // Integer division drops leftover edge pixels, so a 10 by 7 image binned by 3 becomes
            // 3 by 2.
            var sumWidth = self.Resolution.Width / binSize;
            var sumHeight = self.Resolution.Height / binSize;
            var sumBytesPerPixel = ImageUtils.GetBytesPerPixel(self.PixelFormat);
            var sumData = new byte[sumWidth * sumHeight * sumBytesPerPixel];
            var sumPixel = new double[sumBytesPerPixel];
            for (int sy = 0; sy < sumHeight; sy++)
            {
                // sourceY holds sy * sumWidth, the pixel offset of output row sy, which outIndex
                // combines with sx.
                var sourceY = sy * sumWidth;
                for (int sx = 0; sx < sumWidth; sx++)
                {
                    System.Array.Clear(sumPixel, 0, sumPixel.Length);
                    for (int dy = 0; dy < binSize; dy++)
                    {
                        for (int dx = 0; dx < binSize; dx++)
                        {
                            // Byte offset of source pixel (sx * binSize + dx, sy * binSize + dy)
                            // in the row-major buffer.
                            var sourceIndex = ((sy * binSize + dy) * self.Resolution.Width + sx * binSize + dx) * sumBytesPerPixel;
                            for (int i = 0; i < sumBytesPerPixel; i++)
                            {
                                sumPixel[i] += self.Data[sourceIndex + i];
                            }
                        }
                    }

                    var outIndex = (sourceY + sx) * sumBytesPerPixel;
                    for (int i = 0; i < sumBytesPerPixel; i++)
                    {
                        // Each byte position is summed over the block and divided by its area,
                        // truncating. For example, Gray8 values 10, 11, 12 and 14 in a 2 by 2
                        // block give 47 / 4 = 11.75, stored as 11.
                        sumData[outIndex + i] = (byte)(sumPixel[i] / sumArea);
                    }
                }
            }

            var sumResolution = new Resolution(sumWidth, sumHeight);
            return new Image(self.PixelFormat, sumResolution, sumData);
        }
    }
}
