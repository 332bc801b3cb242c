/*
 * Runs tile-set acquisition jobs made by TileLayerJobCreator through TileSetAcquisitionJobEngine
 * against a microscope that ConnectToRunningSem starts and connects. The engine uses TestWorld's
 * same-thread pool, so each Start returns only after the job has finished or failed, and the test
 * can assert at once. Errors are captured from the engine's Error event. The three cases are a
 * full run, a field width the microscope does not accept, and an EDS request on an instrument
 * without a detector.
 */
using System.IO;
using System.Linq;
using Maps.Common.PerseusBase;
using Maps.Plugin.Phenom.Manager;
using Maps.Plugin.Phenom.Manager.Job_engines;
using Moq;
using Xunit;

namespace Phenom.Tests
{
    public class AcquisitionTests
    {
        [Fact]
        public void TileSetAcquisitionMovesTheStageAndStoresEveryTile()
        {
            var world = new TestWorld();
            using (var instrument = world.ConnectToRunningSem())
            {
                // Two columns and one row of 32-pixel tiles, each 100 µm wide: the layer spans 200
                // µm around its zero origin.
                var layer = world.TileLayer(2, 1, 32, 100e-6);
                var tileLayerManager = new PhenomTileLayerManager(world.Microscope, null, world.Layers.Object, world.DataCache, world.License.Object);
                var creator = new TileLayerJobCreator(new Mock<IAcquisitionJobDirector>().Object,
                    world.Layers.Object, null, world.DataCache, world.Microscope, tileLayerManager);
                var job = creator.CreateJobForTileLayer(layer.Object);
                var engine = new TileSetAcquisitionJobEngine(world.Microscope, world.Executions, world.Layers.Object, world.SameThread);
                JobErrorEventArgs error = null;
                engine.Error += (s, e) => error = e;

                engine.Start(job);

                // The exception text is the failure message, so a reported error shows its cause
                // instead of a bare false.
                Assert.True(error == null, error == null ? "" : error.Exception.ToString());
                Assert.Equal(JobState.CompletedOk, engine.State);
                // These names come from TestWorld's TileAcquired callback, which copies each
                // stored tile to tile_{row}_{column}_{channel}.tiff. Columns 0 and 1 of row 0 give
                // these two files.
                Assert.True(File.Exists(Path.Combine(world.ProjectFolder, "tile_0_0_0.tiff")));
                Assert.True(File.Exists(Path.Combine(world.ProjectFolder, "tile_0_1_0.tiff")));
                // The tiles lie around the layer origin: the stage ended on the second tile, half a field right of it.
                Assert.Equal(50e-6, instrument.StageX, 9);
                // Row 0, any column and zero for the last three arguments, exactly twice: once for
                // each tile.
                world.ImageData.Verify(d => d.TileAcquired(It.IsAny<string>(), layer.Object.Guid, 0, It.IsAny<int>(), 0, 0, 0), Times.Exactly(2));
            }
        }

        [Fact]
        public void TileSetWithAFieldWidthTheMicroscopeCannotSetIsSkipped()
        {
            var world = new TestWorld();
            using (world.ConnectToRunningSem())
            {
                // A 5 mm field width, which the connected microscope does not accept.
                var layer = world.TileLayer(1, 1, 32, 5e-3);
                var tileLayerManager = new PhenomTileLayerManager(world.Microscope, null, world.Layers.Object, world.DataCache, world.License.Object);
                var creator = new TileLayerJobCreator(new Mock<IAcquisitionJobDirector>().Object, world.Layers.Object, null, world.DataCache, world.Microscope, tileLayerManager);
                // Cast so the job's AcquisitionErrorMessage can be read after the run.
                var job = (Maps.Plugin.Phenom.Manager.Jobs.AcquisitionJob)creator.CreateJobForTileLayer(layer.Object);
                var engine = new TileSetAcquisitionJobEngine(world.Microscope, world.Executions, world.Layers.Object, world.SameThread);
                JobErrorEventArgs error = null;
                engine.Error += (s, e) => error = e;

                engine.Start(job);

                // The error must have been raised, or this line ends the test with a
                // NullReferenceException; it must also carry SkipJob.
                Assert.True(error.SkipJob);
                Assert.Contains("HFW could not be set", job.AcquisitionErrorMessage);
                // No tile reaches the image data service at all.
                world.ImageData.Verify(d => d.TileAcquired(It.IsAny<string>(), It.IsAny<System.Guid>(), It.IsAny<int>(), It.IsAny<int>(), It.IsAny<int>(), It.IsAny<int>(), It.IsAny<int>()), Times.Never);
            }
        }

        [Fact]
        public void EdsTileSetOnAMicroscopeWithoutEdsDetectorIsRefusedBeforeAnyTile()
        {
            var world = new TestWorld();
            using (var instrument = world.ConnectToRunningSem())
            {
                // Set before the layer and job are built, so the microscope reports no EDS
                // detector from the start.
                instrument.HasEdx = false;
                var layer = world.TileLayer(1, 1, 32, 100e-6);
                // Turns EDS on for this layer through the same DataCache the job creator and
                // executions read.
                world.DataCache.GetParameters(layer.Object).EdsParameters.PerformEdsAcquisition = true;
                var tileLayerManager = new PhenomTileLayerManager(world.Microscope, null, world.Layers.Object, world.DataCache, world.License.Object);
                var creator = new TileLayerJobCreator(new Mock<IAcquisitionJobDirector>().Object, world.Layers.Object, null, world.DataCache, world.Microscope, tileLayerManager);
                var engine = new TileSetAcquisitionJobEngine(world.Microscope, world.Executions, world.Layers.Object, world.SameThread);
                JobErrorEventArgs error = null;
                engine.Error += (s, e) => error = e;

                engine.Start(creator.CreateJobForTileLayer(layer.Object));

                Assert.IsType<JobExecutionException>(error.Exception);
                // Stage X still at zero shows the job was refused before any stage move.
                Assert.Equal(0, instrument.StageX);
            }
        }
    }
}
