/*
 * Tests that segmentation settings written to an XML file by the settings file handler read back
 * with the same values, and that MapsDataset opens an image pyramid folder. WritePyramid lays out
 * a small two-tile pyramid, optionally with its pyramid.xml, under a per-instance temporary folder
 * that the constructor creates and Dispose deletes. The dataset tests check the image size, the
 * pixel size and the tile content, and the exceptions raised for a missing XML file and a missing
 * pyramid.
 */
using System;
using System.Drawing;
using System.IO;
using ClassifiedResult.MapsSource;
using ImageProcessing.SampleSegmentation;
using Rendario.Applications.SelveLix.Report.Types;
using Xunit;

namespace Imaging.Tests
{
    public class SettingsAndDatasetTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "imaging-tests-" + Guid.NewGuid().ToString("N"));

        public SettingsAndDatasetTests() => Directory.CreateDirectory(folder);

        public void Dispose() => Directory.Delete(folder, true);

        [Fact]
        public void Segmentation_settings_written_to_a_file_read_back_the_same()
        {
            var settings = new SampleSegmentationSettings
            {
                ParticleSplitterSettings = new ParticleSplitterSettings(40, StronglyTypedDouble<MicronsPerPixel>.Create(0.5), StronglyTypedDouble<LengthMicrons>.Create(4.0)),
                GrainSegmentationSettings = new GrainSegmentationSettings { BackgroundThreshold = 25, BsePixelSizeInMicrons = 0.5, MinimumGrainSizeInMicrons = 2.5 }
            };
            // The nested settings are changed after construction so the round trip also covers the
            // nested objects.
            settings.ParticleSplitterSettings.MlaSplitSettings.EDeaggAmount = 7;
            settings.GrainSegmentationSettings.AdvancedSettings.KmeansIterationAttempts = 4;
            var file = Path.Combine(folder, "settings.xml");
            var handler = new SampleSegmentationSettingsFileHandler();

            handler.WriteToFile(settings, file);
            var read = handler.ReadFromFile(file);

            Assert.Equal(40, read.ParticleSplitterSettings.BackgroundThreshold);
            Assert.Equal(0.5, read.ParticleSplitterSettings.BsePixelSizeInMicrons);
            // The minimum particle size is read back in pixels: 4.0 microns at 0.5 microns per
            // pixel gives 8.
            Assert.Equal(8, read.ParticleSplitterSettings.MinimumParticleSizeInPixels);
            Assert.Equal(7, read.ParticleSplitterSettings.MlaSplitSettings.EDeaggAmount);
            Assert.Equal(25, read.GrainSegmentationSettings.BackgroundThreshold);
            Assert.Equal(2.5, read.GrainSegmentationSettings.MinimumGrainSizeInMicrons);
            Assert.Equal(4, read.GrainSegmentationSettings.AdvancedSettings.KmeansIterationAttempts);
        }

        private string WritePyramid(bool withXml)
        {
            var data = Path.Combine(folder, "image_pyramid", "0", "data");
            var level = Path.Combine(data, "l_0");
            for (int column = 0; column < 2; column++)
            {
                Directory.CreateDirectory(Path.Combine(level, "c_" + column));
                using (var tile = new Bitmap(8, 6))
                {
                    using (var g = Graphics.FromImage(tile)) g.Clear(Color.Black);
                    // Each 8 by 6 tile is black with one grey 200 pixel at x = column + 1, y = 2,
                    // so the two tiles differ.
                    tile.SetPixel(column + 1, 2, Color.FromArgb(200, 200, 200));
                    tile.Save(Path.Combine(level, "c_" + column, "tile_0.tif"), System.Drawing.Imaging.ImageFormat.Tiff);
                }
            }
            // The XML declares a 16 by 6 image made of 8 by 6 tiles, which gives 2 columns and 1
            // row, and a pixel size of 0.25.
            if (withXml)
                File.WriteAllText(Path.Combine(data, "pyramid.xml"),
                    "<pyramid>\n  <imageset width=\"16\" height=\"6\" tileWidth=\"8\" tileHeight=\"6\"/>\n  <pixelsize>\n    <x>0.25</x>\n  </pixelsize>\n</pyramid>");
            // The root folder is returned rather than the data folder, so MapsDataset has to find
            // the pyramid beneath it.
            return folder;
        }

        [Fact]
        public void MapsDataset_opens_an_image_pyramid_folder()
        {
            var dataset = new MapsDataset(WritePyramid(true));

            Assert.Equal(16, dataset.Width);
            Assert.Equal(6, dataset.Height);
            Assert.Equal(0.25, dataset.MicronsPerPixel);
            Assert.Equal(2, dataset.TileProvider.Columns);
            Assert.Equal(1, dataset.TileProvider.Rows);
            var secondTile = dataset.TileProvider.GetTile(1, 0);
            // Tile column 1 has its bright pixel at x = 2, y = 2, and the neighbouring pixel read
            // next is black.
            Assert.Equal(200, secondTile.Pixels[2, 2, 0]);
            Assert.Equal(0, secondTile.Pixels[2, 1, 0]);
        }

        [Fact]
        public void MapsDataset_without_pyramid_xml_throws()
        {
            Assert.Throws<FileNotFoundException>(() => new MapsDataset(WritePyramid(false)));
        }

        [Fact]
        public void MapsDataset_on_a_folder_without_a_pyramid_throws()
        {
            Assert.Throws<ArgumentException>(() => new MapsDataset(folder));
        }
    }
}
