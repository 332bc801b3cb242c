/*
 * Renders particles from their per-fragment BSE data into bitmaps. The single-particle methods
 * shrink the output by a power-of-two scale to keep it within configured size limits. They keep
 * only every scale-th pixel in each axis, with no averaging, and process fragments in parallel
 * into one locked bitmap. Other methods draw all particles at full resolution into one shared
 * image, or paint a particle's classified regions in their mineral colors. Every write goes
 * through LockedBitmap, and each method returns a newly created bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Threading.Tasks;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database.ParticleReading;
using Rendario.Applications.SelveLix.Utils;
using ImageProcessing.Configuration;
using Welteren.Utils.Common.Disposable;
using Welteren.Utils.Common.MathHelpers;

namespace ImageProcessing.ParticleProcessing.Drawing
{
    public static class ParticleDrawer
    {
        /// <summary>
        /// A square size limit from configuration; its area is used as the pixel budget for native
        /// rendering.
        /// </summary>
        public static Size MaximumParticleSizeToRenderNatively { get; }
            = new Size(ImageProcessingConfiguration.MaximumParticleSizeToRenderNatively, ImageProcessingConfiguration.MaximumParticleSizeToRenderNatively);

        /// <summary>
        /// Multiplied as long so that large configured sides cannot overflow int; this counts one
        /// byte per pixel.
        /// </summary>
        public static long MaximumNativeImageRenderBytesRequired => (long)MaximumParticleSizeToRenderNatively.Width * MaximumParticleSizeToRenderNatively.Height;

        private static readonly int Largest8bppBitmapSquareSize = ImageProcessingConfiguration.Largest8BppBitmapSquareSize;

        public static long ComputeRequiredRenderScaleForLargestParticle(Size particleSize)
        {
            var bytesRequired = particleSize.Width * (long)particleSize.Height;
            // The ratio of the particle's area to the budget is clamped to at least 1 before
            // MathEx.NextPowerOf2 is applied, so a particle that fits the budget gets scale 1. The
            // resulting factor divides each axis, not the area.
            return MathEx.NextPowerOf2(Math.Max(1, (double)bytesRequired / MaximumNativeImageRenderBytesRequired));
        }

        public static Size GetScaledImageSize(Size particleSize, long scaledImageFactor)
        {
            // Integer division truncates, and the clamp keeps at least a 1x1 image, e.g. width
            // 1000 at scale 4 gives 250, while width 3 at scale 4 gives 0, raised to 1.
            var bseX = Math.Max(1, particleSize.Width / (int)scaledImageFactor);
            var bseY = Math.Max(1, particleSize.Height / (int)scaledImageFactor);
            return new Size(bseX, bseY);
        }

        public static Bitmap DrawBseToBitmap(ParticleData particleData, long maximumParticleSize, bool justMask = false)
        {
            var actualRenderScale = (int)ComputeRequiredRenderScaleForLargestParticle(particleData.ParticleSize);
            var scaledSize = GetScaledImageSize(particleData.ParticleSize, actualRenderScale);

            var maxDestX = scaledSize.Width;
            var maxDestY = scaledSize.Height;

            var outputImage = new Bitmap(scaledSize.Width, scaledSize.Height);

            using (var lockedImage = LockedBitmap.CreateReadWrite(outputImage))
            {
                // A new Bitmap starts transparent, so mask mode fills it black first; untouched
                // pixels then read as black background.
                if (justMask)
                    FillImageBlack(lockedImage);

                // Fragments are handled concurrently, and every one of them writes into the same
                // locked bitmap.
                Parallel.ForEach(particleData.BseFragments, bseFragment =>
                {
                    var fragmentOffset = bseFragment.BoundsWithinParticle;
                    var bse = bseFragment.BseData;

                    for (int fragmentY = 0; fragmentY < fragmentOffset.Height; fragmentY++)
                    {
                        var particleY = fragmentOffset.Top + fragmentY;
                        // Only particle rows that are multiples of the scale are sampled, so
                        // destination row d shows particle row d * scale, e.g. at scale 4, rows 0,
                        // 4 and 8 become rows 0, 1 and 2.
                        if (particleY % actualRenderScale != 0) continue;

                        var destY = particleY / actualRenderScale;
                        // Truncation in GetScaledImageSize can leave trailing rows without a
                        // destination; later rows only grow, so the loop stops.
                        if (destY >= maxDestY) break;

                        for (int fragmentX = 0; fragmentX < fragmentOffset.Width; fragmentX++)
                        {
                            var particleX = fragmentOffset.Left + fragmentX;
                            if (particleX % actualRenderScale != 0) continue;

                            var destX = particleX / actualRenderScale;
                            if (destX >= maxDestX) break;
                            
                            var p = bse[fragmentY, fragmentX, 0];
                            // Zero is background and leaves the output pixel as it was.
                            if (p <= 0) continue;
                            
                            if (justMask)
                                p = 255;
                            
                            lockedImage.SetPixel(destX, destY, p, p, p, 255);
                        }
                    }
                });
            }

            return outputImage;
        }

        public static Bitmap DrawBseToBitmap(Particle particle)
        {
            // The scale is at least 1 and makes the longer side fit the configured square, e.g. a
            // 10000-wide region with a square of 4096 gives 10000 / 4096 ≈ 2.44 before
            // MathEx.NextPowerOf2.
            var idealScale = CalculateScaleToFitIntoSquare(particle, Largest8bppBitmapSquareSize);
            var actualRenderScale = (int)MathEx.NextPowerOf2(idealScale);
            
            // Truncating division; the output size is derived from the region bounds directly and
            // is not clamped to 1.
            var maxDestX = particle.RegionBounds.Width / actualRenderScale;
            var maxDestY = particle.RegionBounds.Height / actualRenderScale;

            // An 8bpp indexed bitmap needs a palette; the grayscale palette makes each written
            // byte show as the matching gray.
            var outputImage = new Bitmap(maxDestX, maxDestY, PixelFormat.Format8bppIndexed);
            SetGrayscalePalette(outputImage);

            using (var lockedImage = LockedBitmap.CreateReadWrite(outputImage))
            {
                Parallel.ForEach(particle.ParticleFragments, fragment =>
                {
                    // If any fragment starts left of or above the particle's region minimum,
                    // fragment coordinates are used unchanged; otherwise they are made relative to
                    // the particle's region origin.
                    var particleX = particle.ParticleFragments.Any(p => p.RegionBounds_MinX < particle.RegionBounds_MinX || p.RegionBounds_MinY < particle.RegionBounds_MinY) ? fragment.RegionBounds_MinX : fragment.RegionBounds_MinX - particle.RegionBounds_MinX;
                    var particleY = particle.ParticleFragments.Any(p => p.RegionBounds_MinX < particle.RegionBounds_MinX || p.RegionBounds_MinY < particle.RegionBounds_MinY) ? fragment.RegionBounds_MinY : fragment.RegionBounds_MinY - particle.RegionBounds_MinY;

                    var fragmentOffset = new Rectangle(new Point(particleX, particleY), fragment.RegionBounds.Size);
                    var bse = fragment.BSEData.BSE;

                    for (int fragmentY = 0; fragmentY < fragmentOffset.Height; fragmentY++)
                    {
                        var particleYIndex = fragmentOffset.Top + fragmentY;
                        if (particleYIndex % actualRenderScale != 0) continue;

                        var destY = particleYIndex / actualRenderScale;
                        if (destY >= maxDestY) break;

                        for (int fragmentX = 0; fragmentX < fragmentOffset.Width; fragmentX++)
                        {
                            var particleXIndex = fragmentOffset.Left + fragmentX;
                            if (particleXIndex % actualRenderScale != 0) continue;

                            var destX = particleXIndex / actualRenderScale;
                            if (destX >= maxDestX) break;
                            
                            // Unlike the ParticleData overload, zero values are written too, as
                            // palette index 0.
                            var p = bse[fragmentY, fragmentX, 0];
                            
                            // The single-value SetPixel overload is used because this bitmap is
                            // indexed.
                            lockedImage.SetPixel(destX, destY, p);
                        }
                    }
                });
            }

            return outputImage;
        }

        /// <summary>
        /// Fragments are placed at their BoundsWithinParticle coordinates with no further offset,
        /// and particles drawn later overwrite earlier ones where they overlap.
        /// </summary>
        public static Bitmap DrawAllParticlesBseToBitmap(IEnumerable<ParticleData> allParticles, Size outputImageSize, bool justMask = false, bool randomMaskColors = false)
        {
            var output = new Bitmap(outputImageSize.Width, outputImageSize.Height);
            var rnd = new Random();

            using (var img = LockedBitmap.CreateReadWrite(output))
            {
                if (justMask)
                    FillImageBlack(img);

                foreach (var particle in allParticles)
                {
                    // One color per particle, with channels in 50..199; it is chosen even when
                    // random colors are off.
                    var c = Color.FromArgb(255, rnd.Next(50, 200), rnd.Next(50, 200), rnd.Next(50, 200));

                    foreach (var p in particle.BseFragments)
                    {
                        var b = p.BoundsWithinParticle;
                        for (int y = 0; y < b.Height; y++)
                        {
                            for (int x = 0; x < b.Width; x++)
                            {
                                byte bseVal = p.BseData[y, x, 0];
                                if (bseVal > 0)
                                {
                                    if (justMask)
                                        bseVal = 255;

                                    // Random colors take precedence, so with both flags set the
                                    // mask value of 255 is not used.
                                    if (randomMaskColors)
                                        img.SetPixel(b.Left + x, b.Top + y, c.R, c.G, c.B, c.A);
                                    else
                                        img.SetPixel(b.Left + x, b.Top + y, bseVal, bseVal, bseVal, 255);
                                }
                            }
                        }
                    }
                }
            }

            return output;
        }

        public static Bitmap DrawClassifiedToBitmap(ParticleData particleData)
        {
            // The output has the full particle size with no scaling, so region coordinates are
            // used as they are.
            var output = new Bitmap(particleData.ParticleSize.Width, particleData.ParticleSize.Height);

            using (var img = LockedBitmap.CreateReadWrite(output))
            {
                foreach (var p in particleData.ClassifiedPixels)
                {
                    int ofsX = p.RegionWithinParticle.Left;
                    int ofsY = p.RegionWithinParticle.Top;

                    for (int x = 0; x < p.RegionWithinParticle.Width; x++)
                    {
                        for (int y = 0; y < p.RegionWithinParticle.Height; y++)
                        {
                            // A null RegionMask fills the whole region rectangle; otherwise only
                            // cells with a nonzero mask value in channel 0 are painted.
                            if( p.RegionMask == null || p.RegionMask[y, x, 0] > 0 )
                                img.SetPixel(new Point(x + ofsX, y + ofsY), p.MineralColor);
                        }
                    }
                }
            }

            return output;
        }

        private static void FillImageBlack(LockedBitmap lockedImage)
        {
            // Covers the whole bitmap, including pixels that no fragment will later write.
            lockedImage.SetRegion(new Rectangle(new Point(0, 0), new Size(lockedImage.Width, lockedImage.Height)), Color.Black);
        }

        private static double CalculateScaleToFitIntoSquare(Particle particle, int maxSquareSize)
        {
            // Including 1 among the candidates keeps the scale from dropping below 1 for small
            // particles, e.g. 8192 by 2000 against 4096 gives max(2, 0.49, 1) = 2.
            return MathEx.Max(particle.RegionBounds.Width / (double)maxSquareSize, particle.RegionBounds.Height / (double)maxSquareSize, 1);
        }

        private static void SetGrayscalePalette(Bitmap bitmap)
        {
            // Bitmap.Palette returns a copy, so the edited palette has to be assigned back for it
            // to take effect.
            ColorPalette cp = bitmap.Palette;

            for (int i = 0; i <= 255; i++)
                cp.Entries[i] = Color.FromArgb(i, i, i);

            bitmap.Palette = cp;
        }
    }
}
