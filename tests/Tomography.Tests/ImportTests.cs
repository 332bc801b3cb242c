/*
 * Tests for TomographyImportService, which turns preset files and batch-position files into
 * tile-set templates and layer groups. xUnit builds a new instance for each test. The constructor
 * makes a unique temporary folder and points XDG_CONFIG_HOME at it, so the application-data folder
 * (and with it ParametersFolder) resolves inside that folder. It then builds the service from the
 * host's mocked services. The helpers write input files with DataContractSerializer, each test
 * runs an import and checks the host's templates, layers and dialogs, and Dispose restores the
 * variable and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Maps.Host;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Interfaces.Services.NotificationsService;
using Maps.Plugins.Services.Layers.DataCache;
using Moq;
using Rendario.Applications.Common.CalibrationsAccess;
using Rendario.Applications.Common.Services;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager;
using Xunit;

namespace Tomography.Tests
{
    public class ImportTests : IDisposable
    {
        private const double PivotRadius = 0.035;
        /// <summary>
        /// The GUID suffix gives each test instance its own folder, so the parameter files of one
        /// test are never seen by another.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "TomographyTests." + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured before the constructor changes the variable, so Dispose can put it back; a null
        /// here means the variable was unset.
        /// </summary>
        private readonly string previousConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly TomographyHost host = new TomographyHost();
        private readonly TomographyImportService importService;

        public ImportTests()
        {
            // The tomography application keeps its presets in the user's application data folder.
            Directory.CreateDirectory(folder);
            // This is set before the service is built and before any helper resolves
            // ParametersFolder, so every preset file a test writes lands under the temporary
            // folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            importService = NewImportService(host, null);
        }

        /// <summary>
        /// Builds the import service the way the plugin wires it, with every dependency taken from
        /// the host's mocks. The position converter and the service share the same microscope
        /// manager, and the three data caches are keyed by the plugin GUID. This file passes a null
        /// gRPC client.
        /// </summary>
        internal static TomographyImportService NewImportService(TomographyHost host, Maps.Grpc.Clients.IMapsGrpcClient client)
        {
            var tem = host.GetService<ITemMicroscopeManager>();
            var dataService = new TomographyDataService(new AnnotationLayerDataCache<BatchPositionAreaParameters>(PluginGuidHolder.Guid),
                new GroupLayerDataCache<BatchPositionGroupParameters>(PluginGuidHolder.Guid), new GroupLayerDataCache<BatchPositionRootParameters>(PluginGuidHolder.Guid));
            var converter = new MapsTomographyPositionConverter(tem, host.GetService<INotificationsService>(), new LoggingCalibrations(new CalibrationService()), host.GetService<ITileSetTemplatesService>());
            return new TomographyImportService(tem, host.GetService<IDialogService>(), host.GetService<IDialogFactoryService>(), host.GetService<IDispatcherService>(),
                host.GetService<ITileSetTemplatesService>(), host.GetService<ILayersManagerService>(), dataService, client, converter, new TomographyConfiguration(),
                host.GetService<ITilingCorrectionsService>(), host.GetService<ITranslationService>());
        }

        /// <summary>
        /// Adds one TEM template per preset type, Exposure and then Search, both for the same
        /// camera at magnification 2250. This satisfies the batch-import rule that a position's
        /// mode needs both presets.
        /// </summary>
        internal static void AddExposureAndSearchPresets(TomographyHost host)
        {
            foreach (var presetType in new[] { PresetType.Exposure, PresetType.Search })
            {
                var parameters = new AcquisitionParametersTemEftem { CameraName = TemMicroscope.CameraName, Magnification = 2250 };
                host.Templates.Add(host.Template("TEM", parameters, presetType, 3e-6, 4e-6));
            }
        }

        /// <summary>
        /// Makes a low-dose TEM position with the exposure area offset +1e-6 in X and the focus
        /// area offset -2e-6. The tracking and condition areas carry no coordinates, so the import
        /// makes no layer for them.
        /// </summary>
        internal static BatchPositionParameters Position(string name, double x, double y)
        {
            return new BatchPositionParameters
            {
                Name = name,
                StagePositionX = x,
                StagePositionY = y,
                OperatingMode = OperatingMode.Tem,
                LowDoseEnabled = true,
                ExposureTemplateAreaParameters = new TemplateAreaParameters { PositionX = 1e-6, PositionY = 0, TemplateAreaType = TemplateAreaTypeCommon.T_ExposureArea },
                FocusTemplateAreaParameters = new TemplateAreaParameters { PositionX = -2e-6, PositionY = 0, TemplateAreaType = TemplateAreaTypeCommon.T_FocusArea },
                TrackingTemplateAreaParameters = new TemplateAreaParameters { TemplateAreaType = TemplateAreaTypeCommon.T_TrackingArea },
                ConditionTemplateAreaParameters = new TemplateAreaParameters { TemplateAreaType = TemplateAreaTypeCommon.T_ConditionArea }
            };
        }

        [Fact]
        public void ImportPresetsAddsATemplateForEachValidPresetOfTheModesFound()
        {
            var presets = new Dictionary<string, MicroscopeSettings>
            {
                { "Imaging", new MicroscopeSettings { DisplayName = "Imaging", CameraName = TemMicroscope.CameraName, MagnificationMode = "SA", Magnification = 2250, ImageShiftX = 1e-6, ImageShiftY = 2e-6 } },
                { "Diffraction", new MicroscopeSettings { DisplayName = "Diffraction", CameraName = TemMicroscope.CameraName, MagnificationMode = "D", Magnification = 450 } },
                { "LimitedImaging", new MicroscopeSettings { DisplayName = "Limited", MagnificationMode = "SA", Magnification = 2250 } },
                { "Search", new MicroscopeSettings { DisplayName = "Search", CameraName = TemMicroscope.CameraName, MagnificationMode = "SA", Magnification = 135 } }
            };
            WritePresets("MicroscopeSettings.sxml", presets);

            importService.ImportPresets();

            // Only TEM presets are there: the user is asked whether to go on without EFTEM and STEM.
            // The preset without a camera gives no template, Search is not imported.
            Assert.Contains(Properties("TomographyPresetImporter_Info"), host.Dialogs);
            // Only the two presets that have a camera and are not Search become templates, each
            // with " (from Tomo)" appended to its display name. The names are sorted, so the check
            // does not depend on import order.
            Assert.Equal(new[] { "Diffraction (from Tomo)", "Imaging (from Tomo)" }, host.Templates.Select(t => t.DisplayName).OrderBy(n => n));
            var imaging = host.Templates.Single(t => t.DisplayName.StartsWith("Imaging"));
            Assert.Equal("TEM", imaging.Mode);
            var parameters = (AcquisitionParametersTemEftem)imaging.PluginParametersObject;
            Assert.Equal(PresetType.Imaging, parameters.PresetType);
            Assert.Equal(1e-6, parameters.ImageShiftX);
            // The expected width shrinks as magnification grows: 4096 * 14e-6 / 2250 ≈ 2.5486e-5
            // m, compared to 12 decimal places.
            Assert.Equal(4096 * 14e-6 / 2250, imaging.TileLayer.TileHfw.Meters, 12);
            Assert.Contains(Properties("TomographyPresetImporter_ImportSuccessful"), host.Dialogs);
        }

        [Fact]
        public void ImportPresetsKeepsTheTemplatesToOverwriteWhenTheirReplacementsCannotBeAdded()
        {
            // An Imaging template already exists for the same camera and magnification, so the
            // import has one to overwrite.
            var existing = host.Template("TEM", new AcquisitionParametersTemEftem { CameraName = TemMicroscope.CameraName, Magnification = 2250 }, PresetType.Imaging);
            existing.DisplayName = "My imaging";
            host.Templates.Add(existing);
            WritePresets("MicroscopeSettings.sxml", new Dictionary<string, MicroscopeSettings>
            {
                { "Imaging", new MicroscopeSettings { DisplayName = "Imaging", CameraName = TemMicroscope.CameraName, MagnificationMode = "SA", Magnification = 2250 } }
            });
            // Every AddTemplate call now throws, so no replacement can be stored.
            host.Of<ITileSetTemplatesService>().Setup(t => t.AddTemplate(It.IsAny<ITileSetTemplate>())).Throws(new IOException("The disk is full."));

            importService.ImportPresets();

            // The user agreed to overwrite, but the replacement could not be added.
            Assert.Contains(Properties("TomographyPresetImporterDialogs_ErrorDuringImport"), host.Dialogs);
            Assert.Contains(Properties("TomographyPresetImporter_ImportNotSuccessful"), host.Dialogs);
            // The existing instance is still the only template, so the failed add left nothing
            // removed and nothing half-added.
            Assert.Same(existing, Assert.Single(host.Templates));
        }

        [Fact]
        public void AMalformedPresetFileCountsAsNoPresets()
        {
            Directory.CreateDirectory(ParametersFolder);
            // The text is cut off inside the first element. Its root name matches what
            // DataContractSerializer writes for the dictionary in WritePresets.
            File.WriteAllText(Path.Combine(ParametersFolder, "MicroscopeSettings.sxml"), "<ArrayOfKeyValueOfstringMicroscopeSettings><Key>Imaging");

            importService.ImportPresets();

            Assert.Empty(host.Templates);
            // Comparing the whole dialog list, not just checking that it contains the entry, shows
            // that the Info dialog was the only one: no error dialog appears for the broken file.
            Assert.Equal(new[] { Properties("TomographyPresetImporter_Info") }, host.Dialogs);
        }

        [Fact]
        public void ImportBatchPositionsMakesAGroupPerPositionWithItsAreas()
        {
            AddExposureAndSearchPresets(host);
            var file = WriteBatchPositions(Position("Pos_1", 1e-4, 2e-4));

            importService.ImportBatchPositions(file);

            // The first layer group is taken as the root; it must carry the plugin GUID.
            var root = host.Layers.OfType<ILayerGroup>().First();
            Assert.Equal(PluginGuidHolder.Guid, root.PluginGuid);
            var position = (ILayerGroup)Assert.Single(root.Layers);
            Assert.Equal("Pos_1", position.DisplayName);
            // Areas without coordinates (tracking) give no layer; the rough area is named after the position.
            Assert.Equal(new[] { "F1", "E1", "Pos_1" }, position.Layers.Select(l => l.DisplayName));
            var exposure = (IAnnotationLayer)position.Layers[1];
            // Stage to orthogonal: x + R(1 - cos(y/R)), R sin(y/R), for the exposure area 1 um left of the position.
            var x = 1e-4 - 1e-6;
            var y = 2e-4;
            // With R = 0.035 and y = 2e-4, y/R ≈ 0.0057143, so R(1 - cos) ≈ 5.714e-7 and the
            // expected X ≈ 9.9571e-5 m. R sin(y/R) ≈ 1.99999e-4 m.
            Assert.Equal(x + PivotRadius * (1 - Math.Cos(y / PivotRadius)), exposure.Origin.X.Value.Meters, 12);
            Assert.Equal(PivotRadius * Math.Sin(y / PivotRadius), exposure.Origin.Y.Value.Meters, 12);
            Assert.Equal(2, exposure.VectorGraphics.Count);
        }

        [Fact]
        public void AMalformedBatchPositionFileChangesNothing()
        {
            AddExposureAndSearchPresets(host);
            var file = Path.Combine(folder, "broken.xml");
            // The file stops inside the first position element, so deserialization fails.
            File.WriteAllText(file, "<BatchPositionsList xmlns=\"Applications.Tomography.BatchPositionsList.Version.1\"><BatchPositions><BatchPositionParameters>");

            // The parse error reaches the caller rather than being turned into a dialog; any
            // exception type passes.
            Assert.ThrowsAny<Exception>(() => importService.ImportBatchPositions(file));

            Assert.Empty(host.Layers);
        }

        [Fact]
        public void BatchPositionsNeedTheExposureAndSearchPresetsOfTheirMode()
        {
            var failed = false;
            importService.ImportFailed += (s, e) => failed = true;
            // No presets were added, so the TEM position has neither an Exposure nor a Search
            // template.
            var file = WriteBatchPositions(Position("Pos_1", 1e-4, 2e-4));

            importService.ImportBatchPositions(file);

            Assert.True(failed);
            Assert.Empty(host.Layers);
            // The failure shows a warning with only an OK button, and the message text comes from
            // the plugin's resources.
            host.Of<IDialogService>().Verify(d => d.ShowMessage(Properties("TomographyImportService_ImportBatchPositions_ImportPositionsError"), It.IsAny<string>(),
                Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog.ButtonPreset.OK,
                Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog.DialogIcon.Warning));
        }

        [Fact]
        public void BatchPositionsInAModeWithoutPresetsAreRefusedBeforeAnyLayerIsMade()
        {
            AddExposureAndSearchPresets(host);
            var failed = false;
            importService.ImportFailed += (s, e) => failed = true;
            var stem = Position("Pos_2", 3e-4, 2e-4);
            stem.OperatingMode = OperatingMode.Stem;
            // Pos_1 is TEM and has its presets, while Pos_2 is STEM and has none. The empty layer
            // list shows that the whole file is refused, so the valid TEM position is not imported
            // either.
            var file = WriteBatchPositions(Position("Pos_1", 1e-4, 2e-4), stem);

            importService.ImportBatchPositions(file);

            Assert.True(failed);
            Assert.Empty(host.Layers);
        }

        public void Dispose()
        {
            // Passing a null previous value removes the variable again.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", previousConfigHome);
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// This is resolved on every access, so it follows the XDG_CONFIG_HOME value set in the
        /// constructor.
        /// </summary>
        private string ParametersFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Brimerel Scientific Tomography", "Parameters");

        /// <summary>
        /// Reads the plugin's resource string by reflection, so expected dialog text matches
        /// whatever the current culture yields. An unknown name makes GetProperty return null, and
        /// the test then fails with a null reference.
        /// </summary>
        private static string Properties(string name) =>
            (string)typeof(TomographyPlugin).Assembly.GetType("Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Properties.Resources").GetProperty(name).GetValue(null);

        private void WritePresets(string fileName, Dictionary<string, MicroscopeSettings> presets)
        {
            Directory.CreateDirectory(ParametersFolder);
            using (var stream = File.Create(Path.Combine(ParametersFolder, fileName)))
            {
                // Serializes the dictionary itself, so the file's root element is the dictionary's
                // data-contract name.
                new DataContractSerializer(typeof(Dictionary<string, MicroscopeSettings>)).WriteObject(stream, presets);
            }
        }

        private string WriteBatchPositions(params BatchPositionParameters[] positions)
        {
            // Every call writes the same file name, and File.Create overwrites the previous
            // content.
            var file = Path.Combine(folder, "positions.xml");
            using (var stream = File.Create(file))
            {
                new DataContractSerializer(typeof(BatchPositionsList)).WriteObject(stream, new BatchPositionsList { BatchPositions = positions.ToList() });
            }

            return file;
        }
    }
}
