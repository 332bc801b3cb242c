/*
 * Runs the EDS reprocessing job engine over a Rig's layer. It checks the element maps, statistics
 * and flags a finished job leaves, and what a stop partway through leaves. Engine wires tile
 * processing to TileAnalysis through a mocked analysis service. It also replaces the thread pool
 * with one that runs each job on the calling thread, so Start returns only after the job has run
 * and results can be asserted at once.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using BraroTecEdsEngine;
using ChemiSemSal.ComAdapters;
using ChemiSemSal.EdsAnalysis;
using ChemiSemSal.EdsAnalysis.Interface;
using Maps.Common.PerseusBase;
using Maps.Plugin.ChemiSem.Manager;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Moq;
using OpenCvSharp;
using SystemWrapper.IO;
using Xunit;

namespace ChemiSem.Tests
{
    public class ReprocessingTests
    {
        /// <summary>
        /// The reprocessing engine as ChemiSemPlugin adds it, over tile processing with the online analysis on the EDS
        /// engine stand-in; its analysis service refuses the engine licence, so tiles are loaded as it loads them.
        /// </summary>
        private static EdsReprocessingJobEngine Engine(Rig rig)
        {
            ComClasses.Creator = EdsEngine.Create;
            var tiles = new Mock<IAnalysisService>();
            // Each Load makes a new TileAnalysis on the given tile folder and resolution.
            tiles.Setup(t => t.Load(It.IsAny<string>(), It.IsAny<Resolution>())).Returns<string, Resolution>((path, resolution) => new TileAnalysis(path, resolution));
            var processing = new EdsTileProcessing(rig.Storage, rig.Normalization, new OnlineEdsAnalysisService(tiles.Object, rig.Logging.Object), rig.Channels,
                rig.ImageData.Object, new OpenCVUtils(rig.Logging.Object), rig.Statistics, new PathWrap(), new FileWrap(), rig.Logging.Object);
            var threadPool = new Mock<IThreadPoolWrapper>();
            // Runs each callback at once on the calling thread with null state, so Start returns
            // only after the job has run.
            threadPool.Setup(t => t.RunJobFromThreadPool(It.IsAny<WaitCallback>())).Callback<WaitCallback>(w => w(null));
            return new EdsReprocessingJobEngine(processing, rig.Storage, rig.Normalization, rig.Channels, new ElementColorProvider(),
                rig.ParametersProvider, rig.LayersManager.Object, rig.Logging.Object, rig.Statistics, threadPool.Object);
        }

        /// <summary>The tile's EDS data as the engine stand-in reads it: two Fe counts at (0, 0), Si counts at (0, 0) and (10, 10).</summary>
        private static void WriteTileData(Rig rig)
        {
            Rig.WriteEdsData(rig.Storage.CreateTileEdsDataFolder(rig.Layer.Object, rig.Tile.Object), (0, 0, 26), (0, 0, 26), (0, 0, 14), (10, 10, 14));
        }

        [Fact]
        public void ReprocessingATileSetWritesItsElementMapsAndStatistics()
        {
            var rig = new Rig();
            WriteTileData(rig);
            var engine = Engine(rig);
            var job = new EdsReprocessingJob(rig.Layer.Object);
            JobErrorEventArgs error = null;
            // Keeps the last error raised; it stays null if none is.
            engine.Error += (s, e) => error = e;

            engine.Start(job);

            // error?.Exception is null both when no error was raised and when one carried no
            // exception.
            Assert.Null(error?.Exception);
            Assert.Equal(JobState.Completed, job.JobState);
            // One count map and one quant map per element, looked up by atomic number and map
            // type.
            foreach (var map in new[] { "Count_Fe_26", "Count_Si_14", "Quant_Fe_26", "Quant_Si_14" })
            {
                Assert.True(File.Exists(rig.Storage.GetTileElementMapImagePath(rig.Layer.Object, rig.Tile.Object, map.EndsWith("26") ? 26 : 14,
                    map.StartsWith("Count") ? EdsMapType.Count : EdsMapType.Quant)), map);
            }
            using (var ironCounts = Cv2.ImRead(rig.Storage.GetTileElementMapImagePath(rig.Layer.Object, rig.Tile.Object, 26, EdsMapType.Count), ImreadModes.Unchanged))
            {
                // Iron's counts are all at (0, 0), which is expected at 255 × 256 = 65280 in the
                // 16-bit image. (10, 10), which holds only silicon, is expected at 0.
                Assert.Equal(255 * 256, ironCounts.At<ushort>(0, 0));
                Assert.Equal(0, ironCounts.At<ushort>(10, 10));
            }
            // The tileset size statistics file is written in a subfolder of the project folder.
            Assert.True(File.Exists(Path.Combine(rig.ProjectFolder, "ChemiSEM", "EdsTileSetSizeStatistics.xml")));
            // Four channel definitions, one for each map written.
            Assert.Equal(4, rig.ChannelDefinitions.Count);
            Assert.True(rig.Parameters.EdsProcessingCompleted);
        }

        [Fact]
        public void AStoppedReprocessingLeavesTheJobNotStarted()
        {
            var rig = new Rig();
            var engine = Engine(rig);
            var job = new EdsReprocessingJob(rig.Layer.Object);
            // Stops from inside the first Processing tile notice. With the synchronous thread pool
            // this runs within Start.
            engine.CurrentActivityDescriptionChanged += (s, e) => { if (engine.CurrentActivityDescription.StartsWith("Processing tile")) engine.Stop(); };
            // Two columns and a second acquired tile at column 1, so work remains when the stop
            // comes. Only the first tile gets data.
            rig.Layer.SetupGet(l => l.Columns).Returns(2);
            ((Tiles)rig.Layer.Object.Tiles).Add(Mock.Of<Maps.Plugins.Interfaces.ITile>(t => t.Column == 1 && t.Row == 0 && t.Acquired));
            WriteTileData(rig);

            engine.Start(job);

            // A stopped job returns to NotStarted, and processing is not marked completed.
            Assert.Equal(JobState.NotStarted, job.JobState);
            Assert.False(rig.Parameters.EdsProcessingCompleted);
        }
    }
}
