/*
 * Paints each grain's 255-valued mask pixels onto a transparent ARGB bitmap and saves it. Each
 * grain gets one random colour, and its pixels are placed at their Bounds position plus the
 * particle offsets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
namespace ImageProcessing.ParticleProcessing
{
    public static class ParticleDebugger
    {
        static Random random = new Random();
        /// <summary>
        /// The bitmap must be large enough for every grain pixel after the offsets, because
        /// SetPixel throws for points outside it.
        /// </summary>
        public static void DrawGrainsToFile(int resultImageWidth, int resultImageHeight, string resultImageFile, List<GrainRegion> grains, int particleXOffset = 0, int particleYOffset = 0)
        {
            using (Bitmap result = new Bitmap(resultImageWidth, resultImageHeight, PixelFormat.Format32bppArgb))
            {
                foreach (GrainRegion grain in grains)
                {
                    Color currentColor = GetRandomColor();
                    for (int x = 0; x < grain.Width; x++)
                    {
                        for (int y = 0; y < grain.Height; y++)
                        {
                            if (grain[x, y] == 255)
                            {
                                int newX = x + grain.Bounds.Left + particleXOffset;
                                int newY = y + grain.Bounds.Top + particleYOffset;
                                result.SetPixel(newX, newY, currentColor);
                            }
                        }
                    }
                }

                result.Save(resultImageFile);
            }
        }

        private static Color GetRandomColor()
        {
            // Each channel is in 0–199 and alpha is fully opaque, so the colours stay visible
            // against the transparent background.
            return Color.FromArgb(random.Next(200), random.Next(200), random.Next(200));
        }
    }
}
