/*
 * Draws a particle collection into a black 32-bit ARGB bitmap of the given size, giving each
 * particle a colour from a fixed table, and can overlay white tile grid lines. Particles are
 * sorted top to bottom, then left to right. The colour index advances only for particles that meet
 * the viewport, so particles next to each other in that order differ in colour. Each fragment is
 * placed by its bounds in measurement coordinates from the tile provider and written pixel by
 * pixel into a write-only locked bitmap, which is released before the bitmap is returned.
 */
using Welteren.Utils.Common.Geometry;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using ClassifiedResult.Interface.DataSource;
using ClassifiedResult.Interface.Particles;
using Rendario.Applications.SelveLix.BasicTypes.Classification;
using Rendario.Applications.SelveLix.Utils;
using ImageProcessing.ParticleCollection;

namespace ImageProcessing
{
    public class RenderFactory
    {
        /// <summary>
        /// Colours are used in this order and repeat; with ten entries, the eleventh drawn particle
        /// is blue again. The table is public and static, so a change affects every later render.
        /// </summary>
        public static Color[] ColourTable = new[]
        {
            Color.Blue, Color.Green, Color.Red, Color.Yellow,
            Color.Cyan, Color.Magenta, Color.DarkViolet,
            Color.Orange, Color.BurlyWood, Color.LawnGreen
        };


        public static Bitmap RenderParticles(IParticleCollection particleCollection, ITileProvider tileProvider,
            int width, int height, bool renderTileBoundaries)
        {
            var viewPort = new Rectangle(0, 0, width, height);
            var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);

            using (var lockedBitmap = LockedBitmap.CreateWriteOnly(bitmap))
            {
                // The whole bitmap is filled black first, because later steps write only
                // foreground pixels.
                lockedBitmap.SetRegion(new Rectangle(0, 0, lockedBitmap.Width, lockedBitmap.Height), Color.Black);
                var counter = 0;
                // Sorting makes the colour each particle gets the same on every call for the same
                // collection.
                var orderedParticles = particleCollection.Particles
                    .OrderBy(p => p.Top).ThenBy(o => o.Left)
                    .ToList();

                foreach (var particle in orderedParticles)
                {
                    // Particles entirely outside the viewport are skipped and do not use up a
                    // colour.
                    if (viewPort.IntersectsWith(particle.Bounds()))
                    {
                        foreach (var fragment in particle.Data)
                        {
                            // Each fragment is tested separately, so only fragments whose bounds
                            // meet the viewport are drawn.
                            var fragmentBounds = fragment.BoundsInMeasurementCoordinates(tileProvider);
                            if (viewPort.IntersectsWith(fragmentBounds))
                            {
                                DrawParticleFragment(fragment, fragmentBounds, lockedBitmap, ColourTable[counter]);
                            }
                        }

                        counter = (counter + 1) % ColourTable.Length;
                    }
                }


                if (renderTileBoundaries)
                {
                    // Lines start at one tile width rather than zero, so no line is drawn on the
                    // left edge. A tile width of 512 on a 1200-wide bitmap draws columns 512 and
                    // 1024.
                    for (int x = tileProvider.TileWidth; x < lockedBitmap.Width; x += tileProvider.TileWidth)
                    {
                        lockedBitmap.SetRegion(new Rectangle(x, 0, 1, lockedBitmap.Height), Color.White);
                    }

                    for (int y = tileProvider.TileHeight; y < lockedBitmap.Height; y += tileProvider.TileHeight)
                    {
                        lockedBitmap.SetRegion(new Rectangle(0, y, lockedBitmap.Width, 1), Color.White);
                    }
                }
            }

            return bitmap;
        }

        /// <summary>
        /// Gets the fragment's foreground pixel coordinates, shifts them by the fragment's bounds
        /// into bitmap coordinates, and writes pixelColour at each one.
        /// </summary>
        private static void DrawParticleFragment(IParticleFragment<short> fragment, Rectangle fragmentBounds, LockedBitmap lockedBitmap, Color pixelColour)
        {
            ColorExtensions.Colour2Hsv(pixelColour, out var h, out var s, out double brightness);


            var globalTransformedColours = fragment.GetForegroundPixelCoordinates().Select(p =>
            {
                double brightnessValue = fragment[p.X, p.Y] / 255.0;
                return new
                {
                    GlobalCoordinates = new Point(p.X+fragmentBounds.Left, p.Y+ fragmentBounds.Y),
                    Colour = ColorExtensions.Hsv2Colour(h, s, brightnessValue, 255)
                };
            }).ToList();

            foreach (var globalTransformedColour in globalTransformedColours)
            {
                lockedBitmap[globalTransformedColour.GlobalCoordinates.X, globalTransformedColour.GlobalCoordinates.Y] =
                    pixelColour;
            }
        }

        /// <summary>
        /// Byte-valued variant: each foreground pixel is offset by the fragment's Left and Top and
        /// set to one colour, so the fragment's values do not affect the output.
        /// </summary>
        private static void DrawParticleFragment(IParticleFragment<byte> fragment, Rectangle fragmentBounds, LockedBitmap lockedBitmap, Color pixelColour)
        {
            var globalTransformedColours = fragment.GetForegroundPixelCoordinates().Select(p =>
            {
                return new
                {
                    GlobalCoordinates = new Point(p.X + fragmentBounds.Left, p.Y + fragmentBounds.Top),
                };
            }).ToList();

            foreach (var globalTransformedColour in globalTransformedColours)
            {
                lockedBitmap[globalTransformedColour.GlobalCoordinates.X, globalTransformedColour.GlobalCoordinates.Y] =
                    pixelColour;
            }
        }
    }
}
