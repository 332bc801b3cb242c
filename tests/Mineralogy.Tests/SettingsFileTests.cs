/*
 * Checks that settings written by one service instance are read back by a new instance over the
 * same folder, so every value has to come from disk. The files covered are templates, mining tag
 * suggestions, standard locations and segmentation settings. It also checks that an unreadable
 * templates file survives a save, and that applying a template replaces BSE search ranges. A
 * separate class checks the EDS time estimate of a tile. The helper methods at the end build new
 * template and standards services over the test's folder on every call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ImageProcessing.SampleSegmentation;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.SemInterop;
using Maps.Mineralogy.Plugin.Common.TileSetParameters;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Template;
using Maps.Mineralogy.Plugin.Services;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Moq;
using Rendario.Applications.Perseus.Base.Types;
using SystemWrapper.IO;
using Xunit;

namespace Mineralogy.Tests
{
    /// <summary>Templates, mining tags, standard locations and segmentation settings in the Mineralogy folder.</summary>
    public class SettingsFileTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test gets its own empty
        /// folder.
        /// </summary>
        private readonly string folder = TestKit.NewFolder("system");

        [Fact]
        public void AStoredTemplateIsReadBackByTheNextService()
        {
            var id = Guid.NewGuid();
            var parameters = new MineralogyTileSetParameters { PerformEDSAcquisition = true };
            parameters.AcquisitionParameters.XRaySpacingInUm = 7;
            // Saved by one service and read by another, so the value can only come from the file.
            NewTemplateService().SaveNewTemplate(new MineralogyTileSetTemplate { SemTileSetTemplateId = id, TileSetParameters = parameters });

            var template = NewTemplateService().GetMineralogyTemplate(id);

            Assert.True(template.TileSetParameters.PerformEDSAcquisition);
            Assert.Equal(7, template.TileSetParameters.AcquisitionParameters.XRaySpacingInUm);
        }

        [Fact]
        public void ATemplateOfAnotherImplementationIsStoredAndReplacedLikeAnyOther()
        {
            var id = Guid.NewGuid();
            // A mock of the interface rather than the concrete template class. SetupProperty makes
            // TileSetParameters a settable property with a starting value.
            var template = new Mock<IMineralogyTileSetTemplate>();
            template.SetupGet(t => t.SemTileSetTemplateId).Returns(id);
            template.SetupProperty(t => t.TileSetParameters, new MineralogyTileSetParameters { PerformEDSAcquisition = true });
            var service = NewTemplateService();

            service.SaveNewTemplate(template.Object);
            // A second save with the same id is expected to replace the stored template. The test
            // then checks that it reads back.
            service.SaveNewTemplate(template.Object);

            Assert.True(NewTemplateService().GetMineralogyTemplate(id).TileSetParameters.PerformEDSAcquisition);
        }

        [Fact]
        public void ATemplatesFileThatCannotBeReadIsNotWrittenOverByASave()
        {
            var file = Path.Combine(folder, "MineralogyTileSetTemplates.xml");
            // Truncated XML that cannot be parsed.
            File.WriteAllText(file, "<ArrayOfMineralogyTileSetTemplate");

            NewTemplateService().SaveNewTemplate(new MineralogyTileSetTemplate { SemTileSetTemplateId = Guid.NewGuid(), TileSetParameters = new MineralogyTileSetParameters() });

            // The unreadable file must be left as it was rather than replaced by the new template.
            Assert.Equal("<ArrayOfMineralogyTileSetTemplate", File.ReadAllText(file));
        }

        [Fact]
        public void MiningTagSuggestionsAreSavedAndRead()
        {
            var handler = new MiningTagSuggestionsFileHandler(folder, new FileWrap(), new DataContractSerializerWrapperFactory(), TestKit.Logging());

            handler.SaveAllMiningTags(new List<MiningTagSuggestion> { new MiningTagSuggestion(MiningTag.SizeFraction, "+75um") });

            // A new handler over the same folder, so the suggestion is read from the file.
            var read = new MiningTagSuggestionsFileHandler(folder, new FileWrap(), new DataContractSerializerWrapperFactory(), TestKit.Logging()).ReadAllSavedMiningTagInputs();
            Assert.Equal("+75um", read.Single(s => s.Tag == MiningTag.SizeFraction).Value);
        }

        [Fact]
        public void StandardLocationsAreSavedAndRead()
        {
            var standard = new StandardLocation { StandardName = "Quartz", Index = 1 };
            // A position with no third component and a 30° rotation.
            standard.SetPosition(new Position(Length.FromMeters(0.01), Length.FromMeters(-0.02), null, Angle.FromDegrees(30)));
            NewStandardsService().SaveStandardLocations(new StandardLocations(new List<StandardLocation> { standard }));

            var read = NewStandardsService().GetStandardLocationByName("Quartz").GetAsPosition();

            // Metres are compared to 9 decimal places, and the angle to 6.
            Assert.Equal(0.01, read.X.Value.Meters, 9);
            Assert.Equal(-0.02, read.Y.Value.Meters, 9);
            Assert.Equal(30, read.R.Value.Degrees, 6);
        }

        [Fact]
        public void SavedSegmentationSettingsAreListedAndRead_AnExistingNameIsKeptWhenTheUserSaysNo()
        {
            var dialog = new Mock<IDialogService>();
            var service = new SegmentationSettingsFileHandlerService(new SampleSegmentationSettingsFileHandler(), null, dialog.Object, folder);
            var settings = service.GetSettings(SegmentationSettingsFileHandlerService.DefaultSettingsName);
            settings.GrainSegmentationSettings.MinimumGrainSizeInMicrons = 4;

            // The first save under a new name succeeds. The dialog mock has no setup, so it
            // returns default values, which the test treats as the user declining to overwrite.
            Assert.True(service.SaveSettings("Coarse", settings));
            settings.GrainSegmentationSettings.MinimumGrainSizeInMicrons = 9;
            Assert.False(service.SaveSettings("Coarse", settings));

            Assert.Contains("Coarse", service.AllSettingsNames);
            var read = new SegmentationSettingsFileHandlerService(new SampleSegmentationSettingsFileHandler(), null, dialog.Object, folder).GetSettings("Coarse");
            // The new service reads 4, the value from the first save, so the refused second save
            // left the file unchanged.
            Assert.Equal(4, read.GrainSegmentationSettings.MinimumGrainSizeInMicrons);
        }

        [Fact]
        public void SettingsSavedUnderTheDefaultNameDoNotStopTheNextStart()
        {
            var dialog = new Mock<IDialogService>();
            var service = new SegmentationSettingsFileHandlerService(new SampleSegmentationSettingsFileHandler(), null, dialog.Object, folder);
            Assert.True(service.SaveSettings(SegmentationSettingsFileHandlerService.DefaultSettingsName, service.GetSettings(SegmentationSettingsFileHandlerService.DefaultSettingsName)));

            var next = new SegmentationSettingsFileHandlerService(new SampleSegmentationSettingsFileHandler(), null, dialog.Object, folder);

            // Settings saved under the default name must still appear only once among the names a
            // new service lists.
            Assert.Equal(1, next.AllSettingsNames.Count(n => n == SegmentationSettingsFileHandlerService.DefaultSettingsName));
        }

        [Fact]
        public void ATemplateAppliedToATileSetReplacesItsBseSearchRanges()
        {
            var template = new MineralogyTileSetParameters();
            template.ProcessingParameters.BSESearchParameters.AddBSESearchRange(new BSESearchRange(0.5, 1, "Bright"));
            var tileSet = new MineralogyTileSetParameters();
            tileSet.ProcessingParameters.BSESearchParameters.AddBSESearchRange(new BSESearchRange(0.1, 0.3, "Dark"));

            // Applied twice: the ranges are expected to be replaced each time, ending with only
            // "Bright", with neither "Dark" kept nor "Bright" doubled.
            tileSet.CopyFrom(template);
            tileSet.CopyFrom(template);

            Assert.Equal("Bright", Assert.Single(tileSet.ProcessingParameters.BSESearchParameters.BSESearchRanges).Name);
        }

        /// <summary>
        /// A new service over the same folder on every call, so nothing is shared in memory between
        /// save and read.
        /// </summary>
        private MineralogyTileSetTemplateService NewTemplateService() =>
            new MineralogyTileSetTemplateService(TestKit.Logging(), TestKit.SystemData(folder), new DataContractSerializerWrapperFactory(), new PathWrap(), new FileWrap());

        private StandardsService NewStandardsService() =>
            new StandardsService(new StandardLocationsFileHandler(TestKit.SystemData(folder), new PathWrap(), new FileWrap(), new DataContractSerializerWrapperFactory()));
    }

    public class TimeEstimationTests
    {
        [Fact]
        public void TheEdsTimeOfATileIsItsXRayPointsTimesTheDwell_NoneWithoutEds()
        {
            var tileSet = TestKit.SemTileSet(Guid.NewGuid());
            tileSet.SetupGet(t => t.TileHfw).Returns(Length.FromMicrometers(100));
            tileSet.SetupGet(t => t.TileVfw).Returns(Length.FromMicrometers(50));
            var layers = new Mock<ILayersManagerService>();
            // Any id finds the same tile set, so each estimate can use a new Guid.
            layers.Setup(l => l.FindLayer(It.IsAny<Guid>())).Returns(tileSet.Object);
            var parameters = new MineralogyTileSetParameters { PerformEDSAcquisition = true };
            parameters.AcquisitionParameters.XRaySpacingInUm = 5;
            parameters.AcquisitionParameters.EDSDwellInMs = 10;
            // LayerData holds the same parameters object, so switching EDS off further down
            // affects the next estimate.
            var layerData = TestKit.LayerData(tileSet.Object, parameters, layers.Object);
            var estimation = new MineralogyTileTimeEstimation(TestKit.Logging(), layers.Object, layerData);

            // 20 x 10 points of 10 ms, 90% of the scan on EDS: 1.8 s.
            Assert.Equal(1.8, estimation.GetEstimatedTimeForTile(Guid.NewGuid()).TotalSeconds, 6);
            parameters.PerformEDSAcquisition = false;
            // With EDS off, the estimate must be exactly zero.
            Assert.Equal(TimeSpan.Zero, estimation.GetEstimatedTimeForTile(Guid.NewGuid()));
        }
    }
}
