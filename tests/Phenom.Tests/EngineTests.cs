/*
 * Runs the preview, snapshot and NavCam job engines against a locally started microscope, using
 * TestWorld's image-data mock. Each test replaces the relevant IImageDataService setup with a
 * callback that captures what the engine hands over. It inspects that capture after Start, which
 * returns only once the job is done because the engines run on TestWorld's same-thread pool.
 */
using System.IO;
using System.Linq;
using Maps.Common.PerseusBase;
using Maps.Plugin.Phenom.Manager;
using Maps.Plugin.Phenom.Manager.Job_engines;
using Maps.Plugin.Phenom.Manager.Jobs;
using Maps.Plugins.Interfaces;
using Moq;
using PhenomWorld.Net;
using Rendario.Applications.Perseus.Base.Types;
using Xunit;

namespace Phenom.Tests
{
    public class EngineTests
    {
        [Fact]
        public void PreviewTilesAddsAPreviewImageForEachChosenTile()
        {
            var world = new TestWorld();
            using (world.ConnectToRunningSem())
            {
                // A 2x2 layer; choosing row 1 leaves two tiles, at columns 0 and 1.
                var layer = world.TileLayer(2, 2, 32, 100e-6);
                var engine = new PreviewTilesJobEngine(world.Microscope, world.Executions, world.Layers.Object, world.SameThread);
                var chosen = layer.Object.Tiles.Where(t => t.Row == 1).ToList();
                int previews = 0;
                // The file must already exist when the engine reports it. Each call adds one to
                // the count, which must reach 2 for the two chosen tiles.
                world.ImageData.Setup(d => d.AddPreviewTileToProject(It.IsAny<string>(), layer.Object, It.IsAny<Position>(), It.IsAny<Length>(), It.IsAny<Angle?>()))
                    .Callback((string file, ITileLayer l, Position p, Length hfw, Angle? r) => { Assert.True(File.Exists(file)); previews++; });

                engine.Start(new PreviewTilesJob(layer.Object, chosen));

                Assert.Equal(JobState.CompletedOk, engine.State);
                Assert.Equal(2, previews);
            }
        }

        [Fact]
        public void SnapshotAddsTheImageAtTheStagePosition()
        {
            var world = new TestWorld();
            using (var instrument = world.ConnectToRunningSem())
            {
                // The stage is moved on the instrument; the manager follows its position events.
                world.Instruments.ConnectedPhenom.MoveTo(1e-3, 0);
                // The earlier MoveTo(1e-3, 0) is in metres, so the snapshot below is expected at X
                // = 1 mm.
                var engine = new SnapshotJobEngine(world.Microscope, world.SystemLock.Object, world.ImageData.Object, world.SameThread);
                string snapshot = null;
                Position at = default;
                // The setup matches only when both trailing flags are false; any other call would
                // skip the callback and leave snapshot null and at at its default. The engine gets
                // a null FovRectangle back.
                world.ImageData.Setup(d => d.AddSnapshotToProject(It.IsAny<string>(), It.IsAny<string>(), It.IsAny<Position>(), It.IsAny<Length>(), It.IsAny<Angle?>(), false, false))
                    .Callback((string file, string prefix, Position p, Length hfw, Angle? r, bool b, bool u) => { snapshot = file; at = p; })
                    .Returns((FovRectangle)null);

                JobErrorEventArgs error = null;
                engine.Error += (s, e) => error = e;
                engine.Start(new SnapshotJob());

                Assert.True(error == null, error == null ? "" : error.Exception.ToString());
                Assert.Equal(1e-3, at.X.Value.Meters, 9);
                // The stored image has the width of the instrument's live scan settings.
                Assert.Equal(instrument.LiveScanParams.Size.Width, PhenomImageIO.LoadPhenomImage(snapshot).Image.Width);
            }
        }

        [Fact]
        public void NavCamImageIsImportedWithTheFieldItShows()
        {
            var world = new TestWorld();
            using (var instrument = world.ConnectToRunningSem())
            {
                var engine = new NavCamJobEngine(world.Microscope, world.SystemLock.Object, world.ImageData.Object, world.SameThread);
                Length width = default;
                bool imported = false;
                // Matches only an import named NavCam. The callback records whether the file
                // existed at that moment and which width was passed.
                world.ImageData.Setup(d => d.AddNavigationImageToProject(It.IsAny<string>(), "NavCam", It.IsAny<Position>(), It.IsAny<Length>(), It.IsAny<Length>()))
                    .Callback((string file, string name, Position p, Length w, Length h) => { imported = File.Exists(file); width = w; });

                engine.Start(new NavCamJob());

                Assert.Equal(JobState.CompletedOk, engine.State);
                Assert.True(imported);
                // The overview spans the whole stage stroke.
                Assert.Equal(instrument.Stroke.SemX.Max - instrument.Stroke.SemX.Min, width.Meters, 9);
                // Without an overview the microscope went to NavCam for one and back to SEM.
                Assert.Equal(OperationalMode.Sem, instrument.OperationalMode);
            }
        }
    }
}
