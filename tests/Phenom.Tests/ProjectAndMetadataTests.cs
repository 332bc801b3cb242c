using System;
using System.IO;
using Maps.Plugin.Phenom.Manager;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Moq;
using PhenomWorld.Net;
using SystemWrapper.IO;
using Xunit;

namespace Phenom.Tests
{
    public class ProjectAndMetadataTests
    {
        [Fact]
        public void ProjectFromBeforeVersion332GetsItsEdsFoldersRenamed()
        {
            var world = new TestWorld();
            var layer = world.TileLayer(2, 1, 16, 100e-6);
            world.Layers.Setup(l => l.GetAllLayers()).Returns(new ILayer[] { layer.Object });
            var legacy = Path.Combine(world.ProjectFolder, "EDS", "x1_y0");
            Directory.CreateDirectory(legacy);
            File.WriteAllText(Path.Combine(legacy, "data.elid"), "");
            var updater = new PhenomProjectUpdater(world.EdsStorage, new Mock<ITranslationService>().Object, world.Layers.Object, world.Logging);

            updater.UpdateProjectIfNeeded(new Mock<IProject>().Object, new Version(3, 31));

            Assert.False(Directory.Exists(legacy));
            Assert.True(File.Exists(Path.Combine(world.ProjectFolder, "EDS", "Tile_001_002", "data.elid")));
        }

        [Fact]
        public void TiffMetadataIsWrittenForTheNewImageAndReadBack()
        {
            var world = new TestWorld();
            using (world.ConnectToRunningSem())
            {
                var source = Path.Combine(world.ProjectFolder, "source.tiff");
                var target = Path.Combine(world.ProjectFolder, "target.tiff");
                PhenomImageIO.SaveAsTiff(world.Instruments.ConnectedPhenom.SemAcquireImage(new ScanParams { Size = new Size(16, 16) }), source);
                ImageIO.Save(PhenomImageIO.LoadPhenomImage(source).Image, target);
                var handler = new PhenomImageMetadataHandler(new FileWrap(), world.Logging);

                Assert.True(handler.CopyImageMetadataWithParameters(source, target, new System.Drawing.Size(8, 8),
                    new System.Windows.Point(2e-6, 3e-6), new System.Windows.Point(1e-3, -2e-3), null));

                var state = PhenomImageIO.LoadAcquisitionState(target);
                Assert.Equal(1e-3, state.Position.X, 12);
                Assert.Equal(-2e-3, state.Position.Y, 12);
                Assert.Equal(3e-6, state.PixelSize.Height, 12);
                Assert.Equal(16, PhenomImageIO.LoadPhenomImage(target).Image.Width);
            }
        }
    }
}
