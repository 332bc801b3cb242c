/*
 * Covers three parts that keep project files in step. PhenomProjectUpdater renames the EDS folders
 * of an older project. PhenomLayerMetadataProvider copies acquisition parameters between layers.
 * PhenomImageMetadataHandler writes acquisition metadata into a TIFF. All files go under the
 * TestWorld project folder, which the configuration mock returns as both tile-data and metadata
 * folder.
 */
using System;
using System.IO;
using System.Linq;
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
            // The updater reaches tile layers through GetAllLayers, so the layer must be listed
            // there.
            world.Layers.Setup(l => l.GetAllLayers()).Returns(new ILayer[] { layer.Object });
            // A folder named in the layout used before the update, holding one file that must move
            // with it.
            var legacy = Path.Combine(world.ProjectFolder, "EDS", "x1_y0");
            Directory.CreateDirectory(legacy);
            File.WriteAllText(Path.Combine(legacy, "data.elid"), "");
            var updater = new PhenomProjectUpdater(world.EdsStorage, new Mock<ITranslationService>().Object, world.Layers.Object, world.Logging);

            // 3.31 is below 3.32, so the update runs. In this two-column, one-row layer, folder
            // x1_y0 is expected to become Tile_001_002 with its file kept.
            updater.UpdateProjectIfNeeded(new Mock<IProject>().Object, new Version(3, 31));

            Assert.False(Directory.Exists(legacy));
            Assert.True(File.Exists(Path.Combine(world.ProjectFolder, "EDS", "Tile_001_002", "data.elid")));
        }

        [Fact]
        public void AcquisitionParametersStoredAgainWithShorterValuesReadBackAsWholeXml()
        {
            var world = new TestWorld();
            var source = world.TileLayer(1, 1, 16, 123.456789e-6);
            var target = world.TileLayer(1, 1, 16, 100e-6);
            var provider = new PhenomLayerMetadataProvider(world.DataCache, world.Layers.Object, world.Configuration.Object,
                world.ImageData.Object, new FileWrap(), new DirectoryWrap(), new PathWrap());
            // The first store writes the source's field width of 123.456789e-6.
            provider.StoreAllLayerMetadata(source.Object.Guid, target.Object.Guid);

            world.DataCache.GetParameters(source.Object).Hfw = 1e-4;
            // The second store writes a shorter value text; the document read back must still
            // parse as XML and hold only the new value.
            provider.StoreAllLayerMetadata(source.Object.Guid, target.Object.Guid);

            var xml = new System.Xml.XmlDocument();
            xml.LoadXml(provider.GetAllLayerMetadata(target.Object.Guid).Single(m => m.Key == "PhenomAcquisitionParameters.xml").Value);
            // Compared with ToString of the same double, so both sides use the same culture's
            // formatting.
            Assert.Equal((1e-4).ToString(), xml.DocumentElement["Hfw"].InnerText);
        }

        [Fact]
        public void TiffMetadataIsWrittenForTheNewImageAndReadBack()
        {
            var world = new TestWorld();
            using (world.ConnectToRunningSem())
            {
                var source = Path.Combine(world.ProjectFolder, "source.tiff");
                var target = Path.Combine(world.ProjectFolder, "target.tiff");
                // The source is an acquired 16x16 image saved with its acquisition state; the
                // target is the same pixels saved again through ImageIO.
                PhenomImageIO.SaveAsTiff(world.Instruments.ConnectedPhenom.SemAcquireImage(new ScanParams { Size = new Size(16, 16) }), source);
                ImageIO.Save(PhenomImageIO.LoadPhenomImage(source).Image, target);
                var handler = new PhenomImageMetadataHandler(new FileWrap(), world.Logging);

                // After the two paths come an 8x8 size, a pixel size of (2 µm, 3 µm) and a
                // position of (1 mm, -2 mm). The read-back below takes pixel height from the
                // point's Y.
                Assert.True(handler.CopyImageMetadataWithParameters(source, target, new System.Drawing.Size(8, 8),
                    new System.Windows.Point(2e-6, 3e-6), new System.Windows.Point(1e-3, -2e-3), null));

                var state = PhenomImageIO.LoadAcquisitionState(target);
                Assert.Equal(1e-3, state.Position.X, 12);
                Assert.Equal(-2e-3, state.Position.Y, 12);
                Assert.Equal(3e-6, state.PixelSize.Height, 12);
                // The width stays 16 although 8x8 was passed, so writing the metadata leaves the
                // image's pixels as they were.
                Assert.Equal(16, PhenomImageIO.LoadPhenomImage(target).Image.Width);
            }
        }
    }
}
