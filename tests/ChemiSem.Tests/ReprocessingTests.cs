using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Maps.Common.PerseusBase;
using Maps.Plugin.ChemiSem.Manager;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Moq;
using Rendario.Applications.Perseus.Base.Types;
using Xunit;

namespace ChemiSem.Tests
{
    public class ReprocessingTests
    {
        /// <summary>
        /// The reprocessing engine as ChemiSemPlugin adds it, over the rig's tile processing; the analysis
        /// answers each element with a map whose pixels are the atomic number (BGR bytes).
        /// </summary>
        private static EdsReprocessingJobEngine Engine(Rig rig)
        {
            rig.Analysis.Setup(a => a.Quantify(It.IsAny<string>(), It.IsAny<ScanResolution>(), It.IsAny<IList<IElementDefinition>>(), It.IsAny<ChemiSemSal.EdsAnalysis.Interface.Image>(),
                    It.IsAny<bool>(), It.IsAny<bool>(), It.IsAny<bool>(), It.IsAny<int>(), It.IsAny<QuantMapsType>()))
                .Returns<string, ScanResolution, IList<IElementDefinition>, ChemiSemSal.EdsAnalysis.Interface.Image, bool, bool, bool, int, QuantMapsType>(
                    (path, resolution, elements, image, count, quant, phase, binning, type) =>
                    {
                        var result = new EdsResult();
                        foreach (var element in elements)
                        {
                            var data = Enumerable.Repeat((byte)element.AtomicNumber, resolution.Width * resolution.Height * 3).ToArray();
                            if (count) result.AddEdsMap(new EdsMap(data, resolution.Width, resolution.Height, element.AtomicNumber, 1, element.AtomicNumber, EdsMapType.Count));
                            if (quant) result.AddEdsMap(new EdsMap(data, resolution.Width, resolution.Height, 50, 0.5, element.AtomicNumber, EdsMapType.Quant));
                        }
                        return result;
                    });
            var threadPool = new Mock<IThreadPoolWrapper>();
            threadPool.Setup(t => t.RunJobFromThreadPool(It.IsAny<WaitCallback>())).Callback<WaitCallback>(w => w(null));
            return new EdsReprocessingJobEngine(rig.TileProcessing, rig.Storage, rig.Normalization, rig.Channels, new ElementColorProvider(),
                rig.ParametersProvider, rig.LayersManager.Object, rig.Logging.Object, rig.Statistics, threadPool.Object);
        }

        [Fact]
        public void ReprocessingATileSetWritesItsElementMapsAndStatistics()
        {
            var rig = new Rig();
            Directory.CreateDirectory(rig.Storage.CreateTileEdsDataFolder(rig.Layer.Object, rig.Tile.Object));
            var engine = Engine(rig);
            var job = new EdsReprocessingJob(rig.Layer.Object);
            JobErrorEventArgs error = null;
            engine.Error += (s, e) => error = e;

            engine.Start(job);

            Assert.Null(error?.Exception);
            Assert.Equal(JobState.Completed, job.JobState);
            foreach (var map in new[] { "Count_Fe_26", "Count_Si_14", "Quant_Fe_26", "Quant_Si_14" })
            {
                Assert.True(File.Exists(rig.Storage.GetTileElementMapImagePath(rig.Layer.Object, rig.Tile.Object, map.EndsWith("26") ? 26 : 14,
                    map.StartsWith("Count") ? EdsMapType.Count : EdsMapType.Quant)), map);
            }
            Assert.True(File.Exists(Path.Combine(rig.ProjectFolder, "ChemiSEM", "EdsTileSetSizeStatistics.xml")));
            Assert.Equal(4, rig.ChannelDefinitions.Count);
            Assert.True(rig.Parameters.EdsProcessingCompleted);
        }

        [Fact]
        public void AStoppedReprocessingLeavesTheJobNotStarted()
        {
            var rig = new Rig();
            var engine = Engine(rig);
            var job = new EdsReprocessingJob(rig.Layer.Object);
            engine.CurrentActivityDescriptionChanged += (s, e) => { if (engine.CurrentActivityDescription.StartsWith("Processing tile")) engine.Stop(); };
            rig.Layer.SetupGet(l => l.Columns).Returns(2);
            ((Tiles)rig.Layer.Object.Tiles).Add(Mock.Of<Maps.Plugins.Interfaces.ITile>(t => t.Column == 1 && t.Row == 0 && t.Acquired));
            Directory.CreateDirectory(rig.Storage.CreateTileEdsDataFolder(rig.Layer.Object, rig.Tile.Object));

            engine.Start(job);

            Assert.Equal(JobState.NotStarted, job.JobState);
            Assert.False(rig.Parameters.EdsProcessingCompleted);
        }
    }
}
