/*
 * Renders segmented grains into new bitmaps of the requested size. Each grain's mask is positioned
 * by its bounds within the image and painted either in a random mid-range color or in a posterized
 * gray. The posterized gray comes from the mean of the source BSE pixels under that grain's mask.
 * DrawPosterizedGrains reads the BSE image in a first pass to get every grain's mean, then paints
 * in a second pass, so the grain sequence is enumerated twice. Both methods can mark each grain's
 * acquisition point in red on top of its mask.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.SelveLix.Database.ParticleReading;
using Rendario.Applications.SelveLix.Utils;

namespace ImageProcessing.ParticleProcessing.Drawing
{
    public static class GrainDrawer
    {
        /// <summary>
        /// A single generator shared by every call, so successive grains get different colors.
        /// </summary>
        private static Random random = new Random();
        private static Color acquisitionPointColor = Color.Red;

        public static Bitmap DrawGrains(IEnumerable<GrainData> grains, Size imageSize, bool drawAcquisitionPoints = false)
        {
            var bitmapData = new Bitmap(imageSize.Width, imageSize.Height);

            using (var image = LockedBitmap.CreateReadWrite(bitmapData))
            {
                foreach (var grain in grains)
                {
                    var grainBounds = grain.BoundsWithinImage;
                    var color = GetRandomColor();

                    // Mask indices are relative to the grain's bounds and only channel 0 is read,
                    // so mask cell [y, x] lands on image pixel (Left + x, Top + y).
                    for (int y = 0; y < grainBounds.Height; y++)
                        for (int x = 0; x < grainBounds.Width; x++)
                            if (grain.Mask[y, x, 0] > 0)
                                image.SetPixel(grainBounds.Left + x, grainBounds.Top + y, color.R, color.G, color.B, color.A);

                    // Drawn after the grain's mask so the point stays visible on top of it; alpha
                    // comes from the grain color, which is always 255.
                    if (drawAcquisitionPoints)
                        image.SetPixel(grain.AcquisitionPoint.X, grain.AcquisitionPoint.Y, acquisitionPointColor.R, acquisitionPointColor.G, acquisitionPointColor.B, color.A);
                }
            }

            return bitmapData;
        }

        public static Bitmap DrawPosterizedGrains(IEnumerable<GrainData> grains, Bitmap bseImage, int posterizeStepSize = 10, bool drawAcquisitionPoints = false)
        {
            var bitmapData = new Bitmap(bseImage.Width, bseImage.Height);

            var colorLookup = new Dictionary<int, Color>();
            int i = 0;
            var lastColor = Color.FromArgb(255, 0, 0, 0);
            
            // Maps every gray level 0..255 to the nearest multiple of the step at or below it,
            // e.g. with step 10, values 0..9 map to 0, 10..19 to 10, and 250..255 to 250.
            for (; i <= 255; i++)
            {
                if (i % posterizeStepSize == 0)
                    lastColor = Color.FromArgb(255, i, i, i);

                colorLookup.Add(i, lastColor);
            }

            // approximate color of grains from mask pixels
            var grainColor = new Dictionary<GrainData, int>();
            using (var image = LockedBitmap.CreateReadonly(bseImage))
            {
                foreach (var grain in grains)
                {
                    var grainBounds = grain.BoundsWithinImage;
                    Color color;
                    
                    int divisor = 0;
                    double sum = 0;
                    
                    // Only the red channel is summed, so the BSE image is treated as gray.
                    for (int y = 0; y < grainBounds.Height; y++)
                        for (int x = 0; x < grainBounds.Width; x++)
                            if (grain.Mask[y, x, 0] > 0)
                            {
                                color = image.GetPixel(grainBounds.Left + x, grainBounds.Top + y);
                                divisor += 1;
                                sum += color.R;
                            }

                    // The mean is truncated, e.g. a sum of 305 over 3 pixels gives 101; Add throws
                    // if the same grain instance appears twice.
                    grainColor.Add(grain, (int)(sum / divisor));
                }
            }

            using (var image = LockedBitmap.CreateReadWrite(bitmapData))
            {
                foreach(var grain in grains)
                {
                    var grainBounds = grain.BoundsWithinImage;
                    // The truncated mean is always within 0..255, so it is always a key in the
                    // lookup table.
                    var c = colorLookup[grainColor[grain]];

                    for (int y = 0; y < grainBounds.Height; y++)
                        for (int x = 0; x < grainBounds.Width; x++)
                            if (grain.Mask[y, x, 0] > 0)
                                image.SetPixel(grainBounds.Left + x, grainBounds.Top + y, c.R, c.G, c.B, c.A);

                    if (drawAcquisitionPoints)
                        image.SetPixel(grain.AcquisitionPoint.X, grain.AcquisitionPoint.Y, acquisitionPointColor.R, acquisitionPointColor.G, acquisitionPointColor.B, c.A);
                }
            }

            return bitmapData;
        }

        private static Color GetRandomColor()
        {
            // The upper bound of Next is exclusive, so each channel is in 50..199, keeping grains
            // away from pure black or white.
            return Color.FromArgb(255, random.Next(50, 200), random.Next(50, 200), random.Next(50, 200));
        }
    }
}
