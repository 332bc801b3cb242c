/*
 * Tests EDS handling on a TestWorld that connects to a running SEM and supplies mocked layers, a
 * data cache and settings. The first test acquires one tile with two elements through the job
 * creator and the acquisition engine, recording each channel image reported through TileAcquired.
 * It then changes the element list on the same layer and runs the reprocessing engine, which must
 * add an image only for the new element. The second test checks that a colour service built anew
 * on the settings uses the colour list chosen beforehand.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Media;
using Maps.Common.PerseusBase;
using Maps.Plugin.Phenom.Manager;
using Maps.Plugin.Phenom.Manager.Eds;
using Maps.Plugin.Phenom.Manager.Job_engines;
using Maps.Plugin.Phenom.Manager.Jobs;
using Moq;
using PhenomWorld.Net.Edx;
using Xunit;

namespace Phenom.Tests
{
    public class EdsTests
    {
        [Fact]
        public void EdsReprocessingMakesImagesOfTheNewElementsFromTheStoredSpectra()
        {
            var world = new TestWorld();
            using (var instrument = world.ConnectToRunningSem())
            {
                var layer = world.TileLayer(1, 1, 16, 100e-6);
                // The test edits this parameters object in place, once before acquisition and once
                // before reprocessing, and the asserts on channels show that the engines see both
                // edits.
                var parameters = world.DataCache.GetParameters(layer.Object);
                parameters.EdsParameters.PerformEdsAcquisition = true;
                parameters.EdsParameters.Elements = new List<int> { (int)Element.Fe, (int)Element.O };
                var tileLayerManager = new PhenomTileLayerManager(world.Microscope, null, world.Layers.Object, world.DataCache, world.License.Object);
                var creator = new TileLayerJobCreator(new Mock<IAcquisitionJobDirector>().Object, world.Layers.Object, null, world.DataCache, world.Microscope, tileLayerManager);
                // The asserts that follow Start rely on the job having finished by the time Start
                // returns.
                var acquisition = new TileSetAcquisitionJobEngine(world.Microscope, world.Executions, world.Layers.Object, world.SameThread);
                var channels = new List<string>();
                // The setup matches tile 0,0 for any channel. The callback keeps the file name
                // without its extension, which the asserts expect to be the element symbol.
                world.ImageData.Setup(d => d.TileAcquired(It.IsAny<string>(), layer.Object.Guid, 0, 0, 0, It.IsAny<int>(), 0, string.Empty, false, null))
                    .Callback((string file, System.Guid g, int r, int c, int p, int channel, int t, string info, bool keep, double? progress) =>
                        channels.Add(Path.GetFileNameWithoutExtension(file)));
                JobErrorEventArgs error = null;
                acquisition.Error += (s, e) => error = e;
                acquisition.Start(creator.CreateJobForTileLayer(layer.Object));
                Assert.True(error == null, error == null ? "" : error.Exception.ToString());
                // The images arrive in the order of the element list.
                Assert.Equal(new[] { "Fe", "O" }, channels);

                // The tile is acquired; the elements change and the stored spectra are processed again.
                layer.Object.Tiles.Single().Acquired = true;
                // The layer mock must also report acquired tiles, because setting the tile's own
                // flag changes only the tile object.
                layer.SetupGet(l => l.HasAcquiredTiles).Returns(true);
                parameters.EdsParameters.Elements = new List<int> { (int)Element.Fe, (int)Element.Si };
                var reprocessing = new TileSetEdsReprocessingJobEngine(world.Layers.Object, world.Executions, world.SameThread);
                reprocessing.Error += (s, e) => error = e;
                reprocessing.Start(new EdsReprocessingJob(layer.Object));

                Assert.True(error == null, error == null ? "" : error.Exception.ToString());
                Assert.Equal(JobState.CompletedOk, reprocessing.State);
                // channels is not cleared, so the expected list means reprocessing reported only
                // Si. Fe already had an image, and O was dropped from the list.
                Assert.Equal(new[] { "Fe", "O", "Si" }, channels);
                Assert.Contains(layer.Object.ChannelDefinitions, c => c.DisplayName == "Si");
            }
        }

        [Fact]
        public void TheNanominColoursChosenAsActiveAreUsedAfterARestart()
        {
            var world = new TestWorld();
            // The user picks the built-in Nanomin list; the plug-in starts again on those settings.
            world.Settings.ActiveElementColorList = world.ElementColors.NanominGuid;

            // A new service built only from the settings plays the part of a restart.
            var restarted = new ElementColorsService(world.Settings);

            // In ARGB notation, #FF00FF00 is opaque green.
            Assert.Equal((Color)ColorConverter.ConvertFromString("#FF00FF00"), restarted.GetColorForElement(Element.Fe));
        }
    }
}
