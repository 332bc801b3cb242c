/*
 * Tests that the tile-set tabs follow the host's selection. Each test builds a tab view model over
 * the shared selection and job-director mocks and over a layer-data service whose tile-set cache
 * is kept in a field, so the tests can put parameters into it. Select stores parameters for a new
 * SEM tile set in that cache, makes that tile set the current layer and then raises
 * CurrentLayerChanged, which is how a tab learns of a user's selection. The acquisition test
 * checks that the tab shows the selected parameters and writes edits back to them. The mining-tag
 * test checks that repeated switches don't raise more notifications per switch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ImageProcessing.SampleSegmentation;
using Maps.Common.PerseusBase;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.TileSetParameters;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Validation;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.MiningTags;
using Maps.Mineralogy.Plugin.Services;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Services.Layers.DataCache;
using Maps.Plugins.ViewModels;
using Moq;
using Rendario.Applications.SelveLix.Database;
using SystemWrapper.IO;
using Xunit;

namespace Mineralogy.Tests
{
    /// <summary>The acquisition and mining-tag tabs of the tile-set panel, as MineralogyPlugin builds them, on the host's selection.</summary>
    public class TileSetTabTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own temporary folder
        /// for the reference database and the settings and suggestion files.
        /// </summary>
        private readonly string folder = TestKit.NewFolder("tabs");
        private readonly Mock<ISelectionService> selection = new Mock<ISelectionService>();
        private readonly Mock<IAcquisitionJobDirector> jobs = new Mock<IAcquisitionJobDirector>();
        /// <summary>
        /// This is the same cache the layerData service reads, taken from TestKit.LayerData's out
        /// parameter, so parameters set here are the ones the tabs see.
        /// </summary>
        private readonly TileLayerDataCache<MineralogyTileSetParameters> tileSets;
        private readonly MineralogyLayerDataService layerData;

        public TileSetTabTests() => layerData = TestKit.LayerData(out tileSets);

        private Mock<ITileLayer> Select(MineralogyTileSetParameters parameters)
        {
            // DefaultValue.Mock makes members that are not set up return Moq mocks, where Moq can
            // make them, instead of empty values.
            var tileSet = TestKit.SemTileSet(Guid.NewGuid(), DefaultValue.Mock);
            tileSet.SetupGet(t => t.HasAcquiredTiles).Returns(false);
            // The parameters go into the cache and CurrentLayer is set before the event is raised,
            // so anything handling the event finds the new layer and its parameters.
            tileSets.SetParameters(tileSet.Object, parameters);
            selection.SetupGet(s => s.CurrentLayer).Returns(tileSet.Object);
            // The `+= null` expression only tells Moq which event to raise.
            selection.Raise(s => s.CurrentLayerChanged += null, EventArgs.Empty);
            return tileSet;
        }

        [Fact]
        public void TheAcquisitionTabBuiltWhileATileSetIsSelectedShowsAndEditsItsParameters()
        {
            jobs.SetupGet(j => j.State).Returns(JobState.Idle);
            // The tile set is selected before the tab is built, so the tab has to take the current
            // selection when it is constructed.
            var parameters = new MineralogyTileSetParameters { PerformEDSAcquisition = true };
            parameters.ProcessingParameters.ScanningStrategy = ScanningStrategy.Grid;
            Select(parameters);

            var logging = TestKit.Logging();
            var liveTime = TestKit.LiveTime();
            // The reference database file is created in the test folder and migrated to the latest
            // schema before the database service is built over it.
            var reference = new MineralReferenceDbContextFactory(TestKit.Migrator(), liveTime, Path.Combine(folder, "MineralReferenceStandard.db"));
            reference.MigrateToLatest();
            var loaders = TestKit.ReferenceLoaders();
            var meltetra = new MeltetraDatabaseService(true, logging, new MeltetraDatabaseAccessorFactory(loaders, reference),
                new MeltetraDatabaseAccessorFactory(loaders, reference), new Mock<IMeltetraDatabaseSyncService>().Object);
            var nanomin = new Mock<INanominAppService>();
            var settings = new Mock<IMineralogyPluginSettingsService>();
            settings.SetupGet(s => s.Settings).Returns(new MineralogyPluginSettings());
            var dialog = new Mock<IDialogService>().Object;

            var tab = new MineralogyTileSetAcquisitionSettingsViewModel(true, selection.Object, layerData, new Mock<IDialogFactoryService>().Object,
                new SegmentationSettingsFileHandlerService(new SampleSegmentationSettingsFileHandler(), null, dialog, folder), new Mock<IWorkflowService>().Object,
                jobs.Object, dialog, new MineralogyTileSetParameterValidation(), new RecipeService(logging, meltetra, nanomin.Object), nanomin.Object,
                new Mock<IDispatcherService>().Object, new Mock<IMicroscopeManager>().Object, new Mock<IHistogramService>().Object, meltetra,
                new BseCalibrationMineralChoiceService(new EmbeddedResourceReader()), settings.Object);

            // The first three checks read the parameters set above through the tab.
            Assert.True(tab.PerformEdsAcquisitionViewModel.PerformEDSAcquisition);
            Assert.True(tab.LicensedAndSetToPerformEDSAcquisition);
            Assert.True(tab.BseSearchRangesViewModel.BseRangesControlEditable);
            Assert.False(tab.UseBseRangeOrCentroidModeSelected);
            // Setting UseBseRange through the nested view model writes to the same parameters
            // object held in the cache, and the derived flag turns from false to true.
            tab.UseBseSearchRangesViewModel.UseBseRange = true;
            Assert.True(parameters.ProcessingParameters.BSESearchParameters.UseBSESearchRanges);
            Assert.True(tab.UseBseRangeOrCentroidModeSelected);
        }

        [Fact]
        public void SwitchingBetweenTileSetsDoesNotMultiplyTheMiningTagsWork()
        {
            var suggestionsFile = new MiningTagSuggestionsFileHandler(folder, new FileWrap(), new DataContractSerializerWrapperFactory(), TestKit.Logging());
            var suggestions = new MiningTagSuggestionService(new Mock<IApplicationService>().Object, suggestionsFile);
            var tab = new MineralogyTileSetMiningTagsViewModel(true, selection.Object, layerData, new MineralogyMiningTagValidation(), suggestions, suggestionsFile,
                new Mock<IDialogService>().Object, jobs.Object, new Mock<IMicroscopeManager>().Object);
            // Only PropertyChanged notifications for SurveyName are counted, and the count is
            // reset before each switch.
            var surveyNameChanges = 0;
            tab.PropertyChanged += (s, e) => surveyNameChanges += e.PropertyName == nameof(tab.SurveyName) ? 1 : 0;
            var perSwitch = new List<int>();

            for (var n = 0; n < 5; n++)
            {
                surveyNameChanges = 0;
                // Each pass selects a new tile set with new parameters.
                Select(new MineralogyTileSetParameters { PerformEDSAcquisition = true });
                perSwitch.Add(surveyNameChanges);
            }

            // perSwitch[0] is left out, so the first switch may differ. From the second switch on,
            // the count must stay the same. If handlers were added again on each switch,
            // perSwitch[4] would be larger than perSwitch[1].
            Assert.Equal(perSwitch[1], perSwitch[4]);
        }
    }
}
