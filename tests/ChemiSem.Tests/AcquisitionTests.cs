/*
 * Runs the tile acquisition actions against the online EDS acquisition service, with the
 * microscope's installation set up by a class fixture. InstalledMicroscope sets up the environment
 * variable, the registry configuration and the plug-in folder before the class's tests. Afterwards
 * it deletes the registry key tree and the folder. Each test builds a Rig, joins the service
 * through Join, and drives the pre- and post-acquisition actions in scan order. It then checks the
 * acquisition flag, the tile's EDS files and whether processing was called.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using BraroTecEdsEngine;
using ChemiSemSal.ComAdapters;
using ChemiSemSal.EdsAnalysis;
using ChemiSemSal.EdsAnalysis.Interface;
using Maps.Common.PerseusBase;
using Maps.Plugin.ChemiSem.Manager;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugin.ChemiSem.Manager.Utils;
using Maps.Plugin.SEM.API.Types;
using Microsoft.Win32;
using Moq;
using Rendario.Applications.Perseus.Plugin.SEM.Interoperability;
using SystemWrapper.IO;
using Xunit;

namespace ChemiSem.Tests
{
    /// <summary>
    /// The microscope's software as its installation leaves it, here the stand-ins: the platform binary in the folder
    /// FBT_BINCURRENT names, the active configuration's proto string naming ChemiSEM in the registry, and the EDS plug-in
    /// beside the entry assembly (under dotnet test, the test host's).
    /// </summary>
    public class InstalledMicroscope : IDisposable
    {
        /// <summary>
        /// The registry path under HKLM where the active configuration and its proto string are
        /// written; creating keys there needs write access to that hive.
        /// </summary>
        private const string Configurations = @"SOFTWARE\RENDARIO\SystemControl\configurations";
        /// <summary>
        /// The copy goes beside the entry assembly, which under a test runner belongs to the
        /// runner, not to this test output.
        /// </summary>
        private readonly string plugin = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "EdsMicroscope_37");

        public InstalledMicroscope()
        {
            string output = Path.GetDirectoryName(typeof(InstalledMicroscope).Assembly.Location);
            // Points FBT_BINCURRENT at the Platform folder inside the test output.
            Environment.SetEnvironmentVariable("FBT_BINCURRENT", Path.Combine(output, "Platform"));
            using (var configurations = Registry.LocalMachine.CreateSubKey(Configurations))
            using (var configuration = configurations.CreateSubKey("ChemiSemTests"))
            {
                // ActiveConfiguration names the subkey created just above, so its proto string is
                // the one in force.
                configurations.SetValue("ActiveConfiguration", "ChemiSemTests");
                configuration.SetValue("ProtoString Expanded", "SEM_FEG_ColorSEM2");
            }
            Directory.CreateDirectory(plugin);
            // Copies are overwritten, so the folder holds the files of the current build.
            foreach (string file in Directory.GetFiles(Path.Combine(output, "EdsMicroscope_37")))
            {
                File.Copy(file, Path.Combine(plugin, Path.GetFileName(file)), true);
            }
        }

        public void Dispose()
        {
            // Removes the whole configurations key tree, then the copied plug-in folder.
            Registry.LocalMachine.DeleteSubKeyTree(Configurations);
            Directory.Delete(plugin, true);
        }
    }

    /// <summary>
    /// IClassFixture builds one InstalledMicroscope before the class's first test and disposes it
    /// after the last. Dispose below runs after each test.
    /// </summary>
    public class AcquisitionTests : IClassFixture<InstalledMicroscope>, IDisposable
    {
        /// <summary>
        /// A mock, so a test can verify ProcessTile was called without making any maps.
        /// </summary>
        private readonly Mock<IEdsAcquisitionProcessingService> processing = new Mock<IEdsAcquisitionProcessingService>();
        /// <summary>
        /// Kept in a field so tests can read AcquisitionInProgress and Dispose can release the
        /// service Join created.
        /// </summary>
        private OnlineEdsAcquisitionService acquisition;

        private EdsAcquisitionActions Join(Rig rig)
        {
            // Without UseEdsSimulation: the microscope's acquisition service, joined as ChemiSemPlugin joins it (the drive
            // check, a Windows call, answers a local folder), with the EDS engine stand-in for the engine's COM classes.
            ComClasses.Creator = EdsEngine.Create;
            // Storage, logging and statistics come from the Rig and are handed to the actions as
            // well. Tests read results back through rig.Storage.
            acquisition = OnlineEdsAcquisitionService.CreateOnlineEdsAcquisitionService(rig.Storage, rig.Logging.Object, rig.Statistics, new PathWrap(), new DirectoryWrap(), new FileWrap(), Mock.Of<IDriveInfoWrap>());
            // The tile's maps are made by the processing service, which the reprocessing tests run.
            return new EdsAcquisitionActions(acquisition, processing.Object, Mock.Of<ISemManager>(), Mock.Of<IProcessingJobDirector>(), rig.Storage,
                rig.Normalization, rig.ParametersProvider, rig.LayersManager.Object, rig.Logging.Object, rig.Statistics);
        }

        /// <summary>
        /// Null-conditional, since a test that fails before Join leaves no service.
        /// </summary>
        public void Dispose() => acquisition?.Dispose();

        [Fact]
        public void EdsOfATileIsAcquiredAlongTheScanAndItsStreamAndMetadataFilesWritten()
        {
            var rig = new Rig();
            var actions = Join(rig);

            // The tileset action comes first. The tile's pre-acquisition action then starts
            // acquisition.
            actions.PerformTileSetPreAcquisitionAction(rig.LayerGuid, CancellationToken.None);
            actions.PerformTilePreAcquisitionAction(rig.LayerGuid, 0, 0, CancellationToken.None);
            Assert.True(acquisition.AcquisitionInProgress);
            // Waits 250 ms during the scan so counts are acquired before the tile ends.
            Thread.Sleep(250);
            // A Finished result stops acquisition, and the tile's files and the ProcessTile call
            // are checked below.
            actions.PerformTilePostAcquisitionAction(rig.LayerGuid, 0, 0, SemAcquisitionResult.Finished, CancellationToken.None);

            string folder = rig.Storage.GetTileEdsDataFolderPath(rig.Layer.Object, rig.Tile.Object);
            // Reading the tile folder at 512 × 442 must find counts.
            using (var tile = new TileAnalysis(folder, new Resolution(512, 442)))
            {
                Assert.True(tile.TotalCounts > 0);
            }
            Assert.False(acquisition.AcquisitionInProgress);
            processing.Verify(p => p.ProcessTile(rig.Layer.Object, rig.Tile.Object, rig.Parameters));
            Assert.True(rig.Storage.ReadTileStatistics(rig.Layer.Object, rig.Tile.Object).AcquiredCounts > 0);
        }

        [Fact]
        public void ATileWhoseScanFailedIsCancelledAndNothingSaved()
        {
            var rig = new Rig();
            var actions = Join(rig);

            actions.PerformTilePreAcquisitionAction(rig.LayerGuid, 0, 0, CancellationToken.None);
            Assert.True(acquisition.AcquisitionInProgress);
            // A Failed result stops acquisition, and no EDS folder for the tile exists afterwards.
            actions.PerformTilePostAcquisitionAction(rig.LayerGuid, 0, 0, SemAcquisitionResult.Failed, CancellationToken.None);

            Assert.False(acquisition.AcquisitionInProgress);
            Assert.False(Directory.Exists(rig.Storage.GetTileEdsDataFolderPath(rig.Layer.Object, rig.Tile.Object)));
        }

        [Fact]
        public void WithoutEdsParametersTheTileIsLeftToTheScanAlone()
        {
            var rig = new Rig();
            rig.Parameters.PerformEdsAcquisition = false;
            var actions = Join(rig);

            actions.PerformTilePreAcquisitionAction(rig.LayerGuid, 0, 0, CancellationToken.None);

            // With acquisition turned off in the parameters, the pre-acquisition action does not
            // start it.
            Assert.False(acquisition.AcquisitionInProgress);
        }
    }
}
