/*
 * Tests ChemiSem view models: the settings view model's dirty flag and restart result, the EDS
 * status bar's layer and tile names, and the EDS tab of a SEM tile set. Status builds a status
 * view model around mocks and returns its selection mock, so tests can raise selection events.
 * EdsTab wires a tile-layer manager, validation and space estimator over a rig the way the plug-in
 * does.
 */
using System;
using System.Collections.Generic;
using Maps.Common.PerseusBase;
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager;
using Maps.Plugin.ChemiSem.Manager.Estimations;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugin.ChemiSem.Manager.Utils;
using Maps.Plugin.ChemiSem.ViewModels;
using Maps.Plugin.ChemiSem.ViewModels.AnalyticsPopUp;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugin.SEM.API;
using Moq;
using SystemWrapper.IO;
using Xunit;

namespace ChemiSem.Tests
{
    public class ViewModelTests
    {
        [Fact]
        public void SettingsAreDirtyOnlyWhenChangedAndEnablingAsksForARestart()
        {
            var settings = new ChemiSemSettings(false);
            var viewModel = new ChemiSemSettingsViewModel(settings);

            // Importing loads the settings into the view model without making it dirty.
            viewModel.ImportSettings();
            Assert.False(viewModel.IsDirty);
            viewModel.ChemiSemIsEnabled = true;
            Assert.True(viewModel.IsDirty);

            // Enabling ChemiSem requires a plug-in restart. Applying writes the setting and clears
            // the dirty flag, so a second Apply with nothing changed just succeeds.
            Assert.Equal(ApplySettingsResult.RequiresPluginRestart, viewModel.Apply());
            Assert.True(settings.Enabled);
            Assert.False(viewModel.IsDirty);
            Assert.Equal(ApplySettingsResult.Success, viewModel.Apply());
        }

        private static (EdsStatusViewModel, Mock<ISelectionService>) Status()
        {
            var selection = new Mock<ISelectionService>();
            var translation = new Mock<ITranslationService>();
            // Each translation returns its key after a fixed prefix, so asserts can see which key
            // the view model used.
            translation.Setup(t => t.Translate(It.IsAny<string>(), It.IsAny<object[]>())).Returns<string, object[]>((key, args) => "text of " + key);
            var viewModel = new EdsStatusViewModel(Mock.Of<IElementConcentrationService>(), new Maps.Plugins.Services.Layers.DataCache.TileLayerDataCache<EdsParameters>(PluginGuidsHolder.Guid),
                Mock.Of<IProcessingJobDirector>(), Mock.Of<ILayersManagerService>(), Mock.Of<IEdsAcquisitionService>(), Mock.Of<IEdsStatisticsService>(),
                translation.Object, Mock.Of<IEdsTileProcessing>(), Mock.Of<IDispatcherService>(), Mock.Of<IEdsChannelsManager>(), Mock.Of<IMixedLoggingService>(),
                selection.Object, Mock.Of<IJobDirector>(), Mock.Of<IDebouncer>(), false);
            return (viewModel, selection);
        }

        [Fact]
        public void TheStatusNamesTheSelectedTileSetAndItsLastSelectedTile()
        {
            var rig = new Rig();
            var (viewModel, selection) = Status();
            var selected = new Mock<ITile>();
            selected.SetupGet(t => t.Row).Returns(1);
            selected.SetupGet(t => t.Column).Returns(2);
            selection.SetupGet(s => s.CurrentLayer).Returns(rig.Layer.Object);
            // The rig's tile keeps its default row and column 0; the second, last-listed tile is
            // at row 1, column 2.
            selection.SetupGet(s => s.SelectedTiles).Returns(new List<ITile> { rig.Tile.Object, selected.Object });

            // The status view model reacts to the selection service's CurrentLayerChanged event.
            selection.Raise(s => s.CurrentLayerChanged += null, EventArgs.Empty);

            Assert.Equal("Tile set", viewModel.LayerName);
            // The name uses the last selected tile, row first then column, each plus one: row 1
            // and column 2 give "Tile[2,3]".
            Assert.Equal("Tile[2,3]", viewModel.SelectedTile);
        }

        [Fact]
        public void ALayerThatIsNoTileSetShowsNoTile()
        {
            var (viewModel, selection) = Status();
            selection.SetupGet(s => s.CurrentLayer).Returns(Mock.Of<ILayer>());

            selection.Raise(s => s.CurrentLayerChanged += null, EventArgs.Empty);

            // A layer that is not a tile layer gets the translated "not available" name and no
            // tile.
            Assert.Equal("text of ChemiSem.ElementConcentrationView.TileSetNameNotAvailable", viewModel.LayerName);
            Assert.Equal(string.Empty, viewModel.SelectedTile);
        }

        [Fact]
        public void TheEdsTabOfASemTileSetSetsDwellAndFramesOnTheSemAndComputesTheAcquisitionTimeFromThem()
        {
            var rig = new Rig();
            var tab = EdsTab(rig, Mock.Of<IProcessingJobDirector>());
            // A SEM tile set gets the combined EDS parameters view model; IsType fails the test
            // for any other type.
            var parameters = Assert.IsType<TileSetCombinedEdsParametersViewModel>(tab.TileSetEdsParametersViewModel);

            parameters.NumberOfFrames = 4;
            parameters.DwellTime = 2e-5;

            var sem = SemApi.Current.SemTileSetInfo.GetAcquisitionParameters(rig.LayerGuid);
            Assert.Equal((2e-5, 4u), (sem.DwellTimeInSeconds, sem.NumberOfFrames));
            Assert.Equal(2e-5 * 4 * sem.ScanResolution.Width * sem.ScanResolution.Height, parameters.AcquisitionTime, 9);
            // Dispose is called on the tab once the test is finished with it.
            tab.Dispose();
        }

        [Fact]
        public void ReprocessingATileSetWhoseProcessingDidNotFinishQueuesAJob()
        {
            var rig = new Rig();
            rig.Layer.SetupGet(l => l.AllTilesAreAcquired).Returns(true);
            rig.Parameters.EdsAnalysisParameters.StoreEdsData = true;
            var processed = rig.ParametersProvider.CreateEdsAnalysisParameters();
            // The processed parameters equal the current ones, but processing is marked
            // unfinished, and that alone lets reprocessing run.
            processed.CopyFrom(rig.Parameters.EdsAnalysisParameters);
            rig.Parameters.EdsAnalysisParametersProcessed = processed;
            rig.Parameters.EdsProcessingCompleted = false;
            var processing = new Mock<IProcessingJobDirector>();
            var tab = EdsTab(rig, processing.Object);

            Assert.True(tab.ProcessEdsAnalysisCommand.CanExecute(null));
            tab.ProcessEdsAnalysisCommand.Execute(null);

            // Executing the command must queue exactly one reprocessing job.
            processing.Verify(p => p.QueueJob(It.IsAny<EdsReprocessingJob>()), Times.Once);
            tab.Dispose();
        }

        /// <summary>The EDS tab of the rig's SEM tile set, as the ChemiSem plug-in builds it.</summary>
        private static TileSetEdsTabViewModel EdsTab(Rig rig, IProcessingJobDirector processing)
        {
            // The tile-layer manager shares the rig's channels, storage and parameters provider,
            // so the tab and validation see the same EDS state.
            var manager = new ChemiSemTileLayerManager(rig.LayersManager.Object, Mock.Of<IEdsAcquisitionService>(), rig.Channels, rig.Storage, rig.ParametersProvider, new DirectoryWrap(), new PathWrap(), rig.Logging.Object);
            var spaceEstimator = new EdsSpaceEstimateProvider(rig.Statistics, new EdsSpaceEstimateCalculator(new EdsPyramidEstimator(rig.LayersManager.Object, rig.Cache), 400000));
            return new TileSetEdsTabViewModel(rig.Layer.Object, Mock.Of<IAcquisitionJobDirector>(), processing, rig.Channels,
                new ChemiSemTileLayerValidation(manager, rig.ParametersProvider), new Mock<ILayerLockService> { DefaultValue = DefaultValue.Mock }.Object, rig.Logging.Object,
                Mock.Of<IDialogService>(), Mock.Of<IDialogFactoryService>(), Mock.Of<IDispatcherService>(), Mock.Of<ITranslationService>(), manager, rig.ParametersProvider,
                rig.Statistics, spaceEstimator, Mock.Of<IJobDirector>(), Mock.Of<IDebouncer>(), true, true);
        }
    }
}
