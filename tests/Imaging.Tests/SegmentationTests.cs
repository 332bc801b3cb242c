/*
 * Tests particle and grain segmentation on synthetic images, and also the fallback grid.
 * WriteImage draws grey discs on black and saves a PNG into a folder that the constructor creates
 * and Dispose deletes, so each test instance has its own folder. The particle tests check the
 * count and position of the particles found, including two touching discs separated only by a
 * darker seam. The grain tests check for grains inside a ringed particle and expect none on a
 * blank image.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using ClassifiedResult.Interface.Particles;
using ImageProcessing.ParticleProcessing;
using ImageProcessing.SampleSegmentation;
using Rendario.Applications.SelveLix.Report.Types;
using Xunit;

namespace Imaging.Tests
{
    public class SegmentationTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "imaging-tests-" + Guid.NewGuid().ToString("N"));

        public SegmentationTests() => Directory.CreateDirectory(folder);

        public void Dispose() => Directory.Delete(folder, true);

        /// <summary>A grey BSE-like image: black background with filled discs of the given grey levels.</summary>
        internal static string WriteImage(string folder, string name, int width, int height, params (int x, int y, int r, int grey)[] discs)
        {
            var file = Path.Combine(folder, name);
            // Red, green and blue are all set to the same grey level, and each disc fills the
            // square from x - r to x + r and from y - r to y + r.
            using (var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.Black);
                    foreach (var d in discs)
                        using (var brush = new SolidBrush(Color.FromArgb(d.grey, d.grey, d.grey)))
                            g.FillEllipse(brush, d.x - d.r, d.y - d.r, 2 * d.r, 2 * d.r);
                }
                bitmap.Save(file, ImageFormat.Png);
            }
            return file;
        }

        /// <summary>
        /// The arguments are a background threshold of 30, 1 micron per pixel and a minimum size of
        /// 3 microns, in the same order as in the settings round-trip test.
        /// </summary>
        private static ParticleSplitterSettings Settings() =>
            new ParticleSplitterSettings(30, StronglyTypedDouble<MicronsPerPixel>.Create(1.0), StronglyTypedDouble<LengthMicrons>.Create(3.0));

        [Fact]
        public void FindParticles_finds_each_separate_particle()
        {
            var image = WriteImage(folder, "bse.png", 96, 64, (24, 32, 12, 200), (70, 30, 10, 160));

            var particles = new SampleSegmentor().FindParticles(image, Settings(), CancellationToken.None);

            Assert.Equal(2, particles.Particles.Count);
            var lefts = particles.Particles.Select(p => p.Bounds().Left).OrderBy(x => x).ToList();
            // The discs' left edges lie at 24 - 12 = 12 and 70 - 10 = 60; each range allows two
            // pixels either way at the edge.
            Assert.InRange(lefts[0], 10, 14);
            Assert.InRange(lefts[1], 58, 62);
        }

        [Fact]
        public void FindParticles_splits_touching_particles_along_a_darker_seam()
        {
            // Discs spanning x 16 to 44 and 38 to 66 overlap from 38 to 44 and form one blob.
            // Column 41, inside the overlap, is repainted grey 90 only where it is not black,
            // which keeps the seam above the threshold of 30 but darker than the discs' 200.
            var image = WriteImage(folder, "touching.png", 90, 64, (30, 32, 14, 200), (52, 32, 14, 200));
            using (var original = new Bitmap(image))
            using (var seamed = new Bitmap(original))
            {
                for (int y = 0; y < seamed.Height; y++)
                    if (seamed.GetPixel(41, y).R > 0)
                        seamed.SetPixel(41, y, Color.FromArgb(90, 90, 90));
                image = Path.Combine(folder, "seamed.png");
                seamed.Save(image, ImageFormat.Png);
            }

            var particles = new SampleSegmentor().FindParticles(image, Settings(), CancellationToken.None);

            Assert.Equal(2, particles.Particles.Count);
        }

        [Fact]
        public void FindGrainsForDrawing_returns_grains_inside_the_particle()
        {
            // A grey 120 disc of radius 30 spans 10 to 70 on both axes, and a grey 230 core of
            // radius 12 spans 28 to 52, which is 24 pixels wide.
            var image = WriteImage(folder, "grains.png", 80, 80, (40, 40, 30, 120), (40, 40, 12, 230));
            var grainSettings = new GrainSegmentationSettings
            {
                BackgroundThreshold = 30,
                BsePixelSizeInMicrons = 1.0,
                MinimumGrainSizeInMicrons = 2.0
            };
            int callbacks = 0;

            // Interlocked keeps the count right even if the callback is called from several
            // threads.
            var grains = new SampleSegmentor().FindGrainsForDrawing(image, Settings(), grainSettings, CancellationToken.None,
                found => Interlocked.Increment(ref callbacks)).ToList();

            // The bright core and the darker ring around it are two grains.
            Assert.Equal(2, grains.Count);
            Assert.True(callbacks > 0);
            Assert.All(grains, g => Assert.True(new Rectangle(10, 10, 61, 61).Contains(g.BoundsWithinImage)));
            // Only the core is narrower than 30 pixels, and Rectangle(10, 10, 61, 61) covers
            // pixels 10 to 70.
            Assert.Contains(grains, g => g.BoundsWithinImage.Width < 30);
        }

        [Fact]
        public void FindGrainsForDrawing_on_an_empty_image_finds_nothing()
        {
            var image = WriteImage(folder, "empty.png", 40, 40);

            var grains = new SampleSegmentor().FindGrainsForDrawing(image, Settings(), new GrainSegmentationSettings { BsePixelSizeInMicrons = 1.0 },
                CancellationToken.None, found => { });

            Assert.Empty(grains);
        }

        [Fact]
        public void Fallback_grid_finer_than_a_pixel_gives_one_cell_per_pixel()
        {
            // Cells of 0.5 micron at 2 microns per pixel would be a quarter of a pixel wide, yet
            // every cell is expected to be one pixel, so the 4 by 3 image gives 12 cells.
            var cells = ClusterCentroidGridSegmentationBase.GetGridRectanglesAcrossImage(new Size(4, 3),
                StronglyTypedDouble<LengthMicrons>.Create(0.5), StronglyTypedDouble<MicronsPerPixel>.Create(2.0)).ToList();

            Assert.Equal(12, cells.Count);
            Assert.All(cells, c => Assert.Equal(new Size(1, 1), c.Size));
        }
    }
}
