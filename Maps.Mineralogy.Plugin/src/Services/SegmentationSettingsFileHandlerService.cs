/*
 * Keeps named segmentation settings available to the plugin, stored as .xml files in a
 * SegmentationSettings folder under the given mineralogy data directory. The constructor creates
 * the folder if needed and fills an in-memory cache keyed by file name without extension, starting
 * with a built-in Default entry. The cache backs AllSettingsNames. SaveSettings writes a file,
 * asks before overwriting, updates the cache and raises SettingsCollectionChanged. GetSettings
 * instead builds Default afresh or reads the named file from disk on each call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rendario.Applications.SelveLix.Report.Types;
using ImageProcessing.SampleSegmentation;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;
using Maps.Plugins.Interfaces.Services.DialogService;
using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;

namespace Maps.Mineralogy.Plugin.Services
{
    public class SegmentationSettingsFileHandlerService : ISegmentationSettingsFileHandlerService
    {
        public static string DefaultSettingsName = "Default";
        private const string fileExtension = ".xml";
        private readonly ISampleSegmentationSettingsFileHandler sampleSegmentationFileHandler;
        private readonly IDialogService dialogService;

        /// <summary>
        /// Each read returns a new list copied from the cache keys, e.g. Default and Ore for a
        /// folder holding Ore.xml.
        /// </summary>
        public IReadOnlyList<string> AllSettingsNames => cachedSegmentationSettings.Keys.ToList();
        public event Action SettingsCollectionChanged;

        private readonly string mineralogySystemDataDir;
        private Dictionary<string, SampleSegmentationSettings> cachedSegmentationSettings = new Dictionary<string, SampleSegmentationSettings>();

        public SegmentationSettingsFileHandlerService(ISampleSegmentationSettingsFileHandler sampleSegmentationFileHandler, IConfigurationProvider configurationProvider,
            IDialogService dialogService, string mineralogyDataDir)
        {
            this.dialogService = dialogService;
            this.sampleSegmentationFileHandler = sampleSegmentationFileHandler;
            mineralogySystemDataDir  = Path.Combine(mineralogyDataDir, "SegmentationSettings");
            ReloadCacheFromDisk();
        }

        /// <summary>
        /// A name without the .xml extension gets it appended, so Ore and Ore.XML both read
        /// Ore.xml. A missing file throws FileNotFoundException rather than returning null.
        /// </summary>
        public SampleSegmentationSettings GetSettings(string settingsName)
        {
            if (string.IsNullOrEmpty(settingsName))
                throw new ArgumentNullException("Settings file name should not be null.");
            SampleSegmentationSettings result;
            if (settingsName == DefaultSettingsName)
            {
                // Default never reaches the disk here, so each call returns a new built-in
                // instance.
                result = CreateDefaultSegmentationSettings();
            }
            else
            {
                
                if (!Path.GetExtension(settingsName).Equals(fileExtension, StringComparison.OrdinalIgnoreCase))
                {
                    settingsName = settingsName + fileExtension;
                }

                string filePath = Path.Combine(mineralogySystemDataDir, settingsName);
                if (!File.Exists(filePath))
                {
                    throw new FileNotFoundException($"Segmentation settings file {settingsName} does not exist.\r\nAn operator may incorrectly have deleted this critical file manually. \r\nThat unexpected behavior prevents Maps from processing this tileset.\r\nPlease recreate the tileset and delete this one.");
                }
                result = sampleSegmentationFileHandler.ReadFromFile(filePath);
            }
            return result;
        }

        /// <summary>
        /// Returns false only when the user declines to overwrite, in which case nothing is written
        /// or cached. The trimmed name always gets .xml appended, so " Ore " is saved as Ore.xml
        /// under the key Ore.
        /// </summary>
        public bool SaveSettings(string settingsName, SampleSegmentationSettings settings)
        {
            settingsName = settingsName.Trim();
            string settingsFilePath = Path.Combine(mineralogySystemDataDir, settingsName + fileExtension);
            if (File.Exists(settingsFilePath))
            {
                string dialogText = $"The settings file with the name {settingsName } already exists in the system. Would you like to overwrite it?";
                string dialogTitle = "Confirm Overwriting";
                var result = dialogService.ShowMessage(dialogTitle, dialogText, ButtonPreset.YesNo, DialogIcon.Question);
                if (result != MessageDialog.Result.Yes)
                {
                    return false;
                }
            }

            sampleSegmentationFileHandler.WriteToFile(settings, settingsFilePath);
            // The cache keeps the passed instance, not a copy read back from the file.
            if (cachedSegmentationSettings.ContainsKey(settingsName))
            {
                cachedSegmentationSettings[settingsName] = settings;
            }
            else
            {
                cachedSegmentationSettings.Add(settingsName, settings);
            }
            SettingsCollectionChanged?.Invoke();
            return true;
        }

        /// <summary>
        /// Called from the constructor, so the folder exists before any save or read.
        /// </summary>
        private void ReloadCacheFromDisk()
        {
            if(!Directory.Exists(mineralogySystemDataDir))
            {
                Directory.CreateDirectory(mineralogySystemDataDir);
            }

            // "Default" goes in first. A file named Default.xml is skipped below, so the built-in
            // entry stays.
            cachedSegmentationSettings.Clear();
            cachedSegmentationSettings.Add(DefaultSettingsName, CreateDefaultSegmentationSettings());

            var segmentationSettingsFilePaths = Directory.GetFiles(mineralogySystemDataDir, "*.xml");
            // With no files the method returns here without raising SettingsCollectionChanged.
            if (!segmentationSettingsFilePaths.Any()) return;
            foreach (var filePath in segmentationSettingsFilePaths)
            {
                string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(filePath);
                if (fileNameWithoutExtension == DefaultSettingsName) continue;
                cachedSegmentationSettings.Add(fileNameWithoutExtension,ReadSettingsFromFile(filePath));
            }
            SettingsCollectionChanged?.Invoke();
        }

        /// <summary>
        /// Builds the built-in settings: background threshold 45, 1 micron per pixel and a minimum
        /// size of 3 microns. The same three values go to both the particle splitter and the grain
        /// segmentation.
        /// </summary>
        private SampleSegmentationSettings CreateDefaultSegmentationSettings()
        {
            var splitterBackgroundThreshold = (short)45;
            var splitterMicronsPerPixel = StronglyTypedDouble<MicronsPerPixel>.Create(1);
            var splitterMinimumParticleSizeInMicrons = StronglyTypedDouble<LengthMicrons>.Create(3);
            var defaultParticleSplitterSettings = new ParticleSplitterSettings(splitterBackgroundThreshold,
                splitterMicronsPerPixel,
                splitterMinimumParticleSizeInMicrons);

            var defaultGrainSettings = new GrainSegmentationSettings()
            {
                BackgroundThreshold = splitterBackgroundThreshold,
                BsePixelSizeInMicrons = splitterMicronsPerPixel.Value,
                MinimumGrainSizeInMicrons = splitterMinimumParticleSizeInMicrons.Value
            };
            var sampleSegmentationSettings = new SampleSegmentationSettings()
            {
                ParticleSplitterSettings = defaultParticleSplitterSettings,
                GrainSegmentationSettings = defaultGrainSettings
            };
            return sampleSegmentationSettings;
        }

        /// <summary>
        /// Reached only with paths from Directory.GetFiles, so a file that vanishes between listing
        /// and reading throws instead of being skipped.
        /// </summary>
        private SampleSegmentationSettings ReadSettingsFromFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentNullException("Segmentation settings file name should not be null");

            if (!File.Exists(fileName))
                throw new FileNotFoundException($"Segmentation settings file name does not exist. Looked here: {fileName}");
            
            return sampleSegmentationFileHandler.ReadFromFile(fileName);
        }
    }
}
