using System.IO;
using System.Linq;
using System.Threading;
using Maps.Common.PerseusBase;
using Maps.Plugin.ChemiSem.Manager;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugin.ChemiSem.Manager.Utils;
using Maps.Plugin.SEM.API.Types;
using Moq;
using Rendario.Applications.Perseus.Plugin.SEM.Interoperability;
using SystemWrapper.IO;
using Xunit;

namespace ChemiSem.Tests
{
    public class AcquisitionTests
    {
        private readonly Mock<IEdsAcquisitionProcessingService> processing = new Mock<IEdsAcquisitionProcessingService>();

        private (EdsAcquisitionActions, SimulatedEdsAcquisitionService) Join(Rig rig)
        {
            // UseEdsSimulation: the acquisition service is the simulated one, joined as ChemiSemPlugin joins it
            // (the drive check, a Windows call, answers a local folder).
            var acquisition = new SimulatedEdsAcquisitionService(rig.Storage, rig.Logging.Object, rig.Statistics, new PathWrap(), new DirectoryWrap(), new FileWrap(), Mock.Of<IDriveInfoWrap>());
            // The tile's maps are made by the processing service, which the reprocessing tests run.
            var actions = new EdsAcquisitionActions(acquisition, processing.Object, Mock.Of<ISemManager>(), Mock.Of<IProcessingJobDirector>(), rig.Storage,
                rig.Normalization, rig.ParametersProvider, rig.LayersManager.Object, rig.Logging.Object, rig.Statistics);
            return (actions, acquisition);
        }

        [Fact]
        public void EdsOfATileIsAcquiredAlongTheScanAndItsStreamAndMetadataFilesWritten()
        {
            var rig = new Rig();
            var (actions, acquisition) = Join(rig);

            actions.PerformTileSetPreAcquisitionAction(rig.LayerGuid, CancellationToken.None);
            actions.PerformTilePreAcquisitionAction(rig.LayerGuid, 0, 0, CancellationToken.None);
            Assert.True(acquisition.AcquisitionInProgress);
            Thread.Sleep(250);
            actions.PerformTilePostAcquisitionAction(rig.LayerGuid, 0, 0, SemAcquisitionResult.Finished, CancellationToken.None);

            string folder = rig.Storage.GetTileEdsDataFolderPath(rig.Layer.Object, rig.Tile.Object);
            Assert.True(File.Exists(Path.Combine(folder, "stream.ced")));
            Assert.True(File.Exists(Path.Combine(folder, "test_EDS.data_0_0")));
            Assert.False(acquisition.AcquisitionInProgress);
            processing.Verify(p => p.ProcessTile(rig.Layer.Object, rig.Tile.Object, rig.Parameters));
            Assert.True(rig.Storage.ReadTileStatistics(rig.Layer.Object, rig.Tile.Object).AcquiredCounts > 0);
        }

        [Fact]
        public void ATileWhoseScanFailedIsCancelledAndNothingSaved()
        {
            var rig = new Rig();
            var (actions, acquisition) = Join(rig);

            actions.PerformTilePreAcquisitionAction(rig.LayerGuid, 0, 0, CancellationToken.None);
            actions.PerformTilePostAcquisitionAction(rig.LayerGuid, 0, 0, SemAcquisitionResult.Failed, CancellationToken.None);

            Assert.False(acquisition.AcquisitionInProgress);
            Assert.False(Directory.Exists(rig.Storage.GetTileEdsDataFolderPath(rig.Layer.Object, rig.Tile.Object)));
        }

        [Fact]
        public void WithoutEdsParametersTheTileIsLeftToTheScanAlone()
        {
            var rig = new Rig();
            rig.Parameters.PerformEdsAcquisition = false;
            var (actions, acquisition) = Join(rig);

            actions.PerformTilePreAcquisitionAction(rig.LayerGuid, 0, 0, CancellationToken.None);

            Assert.False(acquisition.AcquisitionInProgress);
        }
    }
}
