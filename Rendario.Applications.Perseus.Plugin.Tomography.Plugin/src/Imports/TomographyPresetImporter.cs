/*
 * Imports microscope presets saved by a tomography application into the tile-set template store.
 * For each mode the microscope manager reports, it reads a serialized dictionary of settings from
 * a file for that mode, keeps only the preset types in presetsToImport, and wraps each one as a
 * PresetInfo. The validator and dialog services then decide, together with the user, whether old
 * templates are removed, whether an incomplete set goes ahead, and whether matching templates are
 * overwritten. Accepted presets are converted to templates and added or removed through the
 * dispatcher service, and the run ends with a dialog that reports the outcome.
 */
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.Helper;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Properties;
using Rendario.SharedObjects;
using Maps.LoggingService;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ProgressDialog.Contents;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Services;
using MicroscopeAbstraction = Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
    public class TomographyPresetImporter : ITomographyPresetImporter
    {
        /// <summary>
        /// Folder name under the roaming application-data folder where the preset files are looked
        /// up; the three file names below are joined to its Parameters subfolder.
        /// </summary>
        private const string TomographyApplicationName = "Brimerel Scientific Tomography";
        private const string TemTomographyPresetFilename = "MicroscopeSettings.sxml";
        private const string EftemTomographyPresetFilename = "EFTEM_MicroscopeSettings.sxml";
        private const string StemTomographyPresetFilename = "StemMicroscopeSettings.sxml";

        private readonly ITileSetTemplatesService tileSetTemplatesService;
        private readonly ITemMicroscopeManager temMicroscopeManager;
        /// <summary>
        /// Preset types taken from the files; entries whose key converts to any other type, such as
        /// Factory, are dropped while reading.
        /// </summary>
        private readonly List<PresetType> presetsToImport;
        /// <summary>
        /// Full path of the preset file for each instrument mode. Only TEM, EFTEM and STEM have
        /// entries.
        /// </summary>
        private readonly Dictionary<MicroscopeAbstraction.InstrumentMode, string> tomographyPresetPersistenceFiles;
        /// <summary>
        /// Extra types handed to every DataContractSerializer here, so the concrete fractionation
        /// and parameter classes stored in the files can be read back. The field is static, so each
        /// construction replaces the list for all instances.
        /// </summary>
        private static List<Type> knownTypesList;

        private readonly IPresetToTemplateConverter presetToTemplateConverter;
        private readonly IDispatcherService dispatcherService;
        private readonly ITomographyPresetValidator tomographyPresetValidator;
        private readonly ITomographyPresetImporterDialogs tomographyPresetImporterDialogs;
        private readonly ITranslationService translationService;

        public TomographyPresetImporter(ITileSetTemplatesService tileSetTemplatesService,
            ITemMicroscopeManager temMicroscopeManager,
            IDispatcherService dispatcherService,
            ITomographyPresetValidator tomographyPresetValidator,
            ITomographyPresetImporterDialogs tomographyPresetImporterDialogs,
            IPresetToTemplateConverter presetToTemplateConverter,
            ITranslationService translationService)
        {
            this.tileSetTemplatesService = tileSetTemplatesService;
            this.temMicroscopeManager = temMicroscopeManager;
            this.dispatcherService = dispatcherService;
            this.tomographyPresetValidator = tomographyPresetValidator;
            this.tomographyPresetImporterDialogs = tomographyPresetImporterDialogs;
            this.presetToTemplateConverter = presetToTemplateConverter;
            this.translationService = translationService;

            // For TEM, for example, the path becomes
            // <ApplicationData>\<TomographyApplicationName>\Parameters\MicroscopeSettings.sxml.
            var parametersFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                TomographyApplicationName, "Parameters");

            tomographyPresetPersistenceFiles = new Dictionary<MicroscopeAbstraction.InstrumentMode, string>
            {
                { MicroscopeAbstraction.InstrumentMode.TEM, Path.Combine(parametersFolder, TemTomographyPresetFilename) },
                { MicroscopeAbstraction.InstrumentMode.EFTEM, Path.Combine(parametersFolder, EftemTomographyPresetFilename) },
                { MicroscopeAbstraction.InstrumentMode.STEM, Path.Combine(parametersFolder, StemTomographyPresetFilename) }
            };

            presetsToImport = new List<PresetType>
            {
                PresetType.Imaging,
                PresetType.Diffraction,
                PresetType.LimitedImaging,
                PresetType.PrioritizedImaging
            };

            knownTypesList = new List<Type>
            {
                typeof(EerFractionation),
                typeof(EquidistantFractionation),
                typeof(VaridistantFractionation),
                typeof(DoseFractionDefinition),
                typeof(ImageStorageParameters),
                typeof(Acquisition),
                typeof(Optics)
            };

            this.tomographyPresetValidator = tomographyPresetValidator;
        }

        /// <summary>
        /// Runs the whole import once: it cleans up old templates, reads the files, checks
        /// completeness and overwrites, writes the templates, and then reports. Each early return
        /// closes the progress dialog first, and the finally block closes it after the write step.
        /// </summary>
        public void ImportPresetsForSupportedModes()
        {
            var progressDialog = tomographyPresetImporterDialogs.PresetImportProgressDialog();
            var presetInfos = new List<PresetInfo>();
            var supportedModes = temMicroscopeManager.GetSupportedModes();

            // Snapshot of the templates that already carry a non-Factory preset type. The
            // validator compares the new presets against this list to split them into new ones and
            // ones that overwrite.
            var existingPresetTemplatesInfo = tileSetTemplatesService.Templates.Where(x => x.PluginParametersObject is IPresetParameters pp && pp.PresetType != PresetType.Factory)
                .Select(x => new PresetInfo
                {
                    TemplateGuid = x.Guid,
                    Name = x.DisplayName,
                    InstrumentMode = x.Mode.StringToInstrumentMode(),
                    PresetType = ((IPresetParameters)x.PluginParametersObject).PresetType
                })
                .ToList();

            // User templates (IsFactory false) whose parameters still say PresetType.Factory. The
            // validator decides which of these must go, and the user has to confirm before
            // anything is removed.
            var possibleOldTomoTemplates = tileSetTemplatesService.Templates
                .Where(x => !x.IsFactory)
                .Where(x => x.PluginParametersObject is IPresetParameters pp && pp.PresetType == PresetType.Factory)
                .Select(x => new PresetInfo
                {
                    TemplateGuid = x.Guid,
                    Name = x.DisplayName,
                    InstrumentMode = x.Mode.StringToInstrumentMode()
                })
                .ToList();

            var templatesToDelete = tomographyPresetValidator.ValidateOldTomoPresetsPresent(possibleOldTomoTemplates);
            if (templatesToDelete.Count > 0 && tomographyPresetImporterDialogs.OldTomoPresetsFoundDialog(templatesToDelete))
            {
                RemovePresetTemplates(templatesToDelete);
            }

            foreach (var mode in supportedModes)
            {
                // Keys are preset type strings. For example, an entry whose key converts to
                // Imaging and whose DisplayName is "Low Mag" becomes a PresetInfo named "Low Mag
                // (from Tomo)" for the current mode.
                presetInfos.AddRange(ReadPresetsForMode(mode).Where(x => presetsToImport.Contains(PresetTypeConverter.ConvertFromString(x.Key)))
                    .Select(x =>
                    {
                        var presetInfo = new PresetInfo()
                        {
                            InstrumentMode = mode,
                            PresetType = PresetTypeConverter.ConvertFromString(x.Key),
                            Name = x.Value.DisplayName + " (from Tomo)",
                            MicroscopeSettings = x.Value
                        };

                        return presetInfo;
                    })
                    .ToList());
            }

            var presetValidationResult = tomographyPresetValidator.ValidateAllPresetsAvailable(supportedModes, presetsToImport, presetInfos);

            // All supported modes are missing, which includes the case of zero supported modes (0
            // == 0), so there is nothing to import and the run stops without asking anything.
            if (presetValidationResult.MissingModes.Count == supportedModes.Count)
            {
                tomographyPresetImporterDialogs.NoPresetsFoundDialog();
                progressDialog.Close();

                return;
            }
            else if (presetValidationResult.MissingModes.Count > 0)
            {
                // Some modes have no presets. The user can cancel, or go ahead with the modes that
                // were found.
                if (!tomographyPresetImporterDialogs.MissingModesDialog(presetValidationResult))
                {
                    progressDialog.Close();

                    return;
                }
            }
            else if (presetValidationResult.MissingModes.Count == 0 && presetValidationResult.MissingPresets.Count > 0)
            {
                if (!tomographyPresetImporterDialogs.MissingPresetsDialog(presetValidationResult))
                {
                    progressDialog.Close();

                    return;
                }
            }

            // Splits presetInfos into NewPresets and ExistingPresets, using the snapshot taken
            // before any old templates were removed, and pairs each overwrite with its existing
            // template in TemplatesToOverwrite.
            var presetValidatorResult = tomographyPresetValidator.ValidatePresetsAlreadyExist(existingPresetTemplatesInfo, presetInfos);

            var overwriteYes = false;

            // The overwrite dialog is shown only when there is at least one match; with no
            // matches, overwriteYes stays false.
            if (presetValidatorResult.TemplatesToOverwrite.Count > 0 && tomographyPresetImporterDialogs.OverwriteExistingTemplatesDialog(presetValidatorResult))
            {
                overwriteYes = true;
            }

            // Set only after every add has finished. If an exception stops the run partway,
            // templates added before it stay in the store, and the user sees the error dialog and
            // then the not-imported dialog.
            var importDone = false;

            try
            {
                if (overwriteYes)
                {
                    // Existing presets are re-added only after the user agreed to overwrite;
                    // otherwise the matches are left out and only new presets are added. The old
                    // templates are removed only once their replacements are in, so a failure
                    // keeps them.
                    AddPresetTemplates(presetValidatorResult.ExistingPresets);
                    // Item1 of each pair is the existing template's PresetInfo; only its
                    // TemplateGuid is used for the lookup.
                    RemovePresetTemplates(presetValidatorResult.TemplatesToOverwrite.Select(x => x.Item1).ToList());
                }

                AddPresetTemplates(presetValidatorResult.NewPresets);

                importDone = true;
            }
            catch (Exception e)
            {
                Log.Error(this, Resources.TomographyPresetImporter_ImportPresetsForSupportedModes_ExceptionDuringPresetImport, e);

                tomographyPresetImporterDialogs.ErrorDuringImport(e.Message);
            }
            finally
            {
                progressDialog.Close();
            }

            if (importDone)
            {
                // The reported counts are the new presets plus, only when the user agreed to
                // overwrite, the replaced ones. For example, 3 new and 2 declined overwrites
                // report 3 and 0.
                if (presetValidatorResult.NewPresets.Count > 0 ||
                    (overwriteYes && presetValidatorResult.ExistingPresets.Count > 0))
                {
                    tomographyPresetImporterDialogs.PresetsImportedDialog(presetValidatorResult.NewPresets.Count,
                        overwriteYes
                            ? presetValidatorResult.ExistingPresets.Count
                            : 0);
                }
                else
                {
                    tomographyPresetImporterDialogs.NoPresetsToImport();
                }
            }
            else
            {
                tomographyPresetImporterDialogs.PresetsNotImportedDialog();
            }
        }

        /// <summary>
        /// Converts each PresetInfo to a template and hands the add to the dispatcher service. If
        /// the converter returns null for a preset, that preset is skipped silently, so the
        /// reported counts can be higher than the number of templates actually added.
        /// </summary>
        private void AddPresetTemplates(List<PresetInfo> presetsToAdd)
        {
            foreach (var presetToAdd in presetsToAdd)
            {
                var template = presetToTemplateConverter.Convert(presetToAdd.InstrumentMode, presetToAdd.PresetType, presetToAdd.Name,
                    presetToAdd.MicroscopeSettings);

                if (template != null)
                {
                    dispatcherService.Invoke((Action)(() =>
                    {
                        tileSetTemplatesService.AddTemplate(template);
                    }));
                }
            }
        }

        /// <summary>
        /// Finds each template by TemplateGuid in the current store and hands its removal to the
        /// dispatcher service. A GUID that is no longer present, such as a duplicate entry or an
        /// already removed template, is skipped.
        /// </summary>
        private void RemovePresetTemplates(List<PresetInfo> templatesToRemove)
        {
            foreach (var templateToRemove in templatesToRemove)
            {
                var templateToDelete =
                    tileSetTemplatesService.Templates.FirstOrDefault(x => x.Guid == templateToRemove.TemplateGuid);

                if (templateToDelete != null)
                {
                    dispatcherService.Invoke((Action)(() =>
                    {
                        tileSetTemplatesService.RemoveTemplate(templateToDelete);
                    }));
                }
            }
        }

        /// <summary>
        /// Returns preset type string → settings for one mode. The mode must be TEM, EFTEM or STEM,
        /// because any other mode makes the dictionary indexer throw KeyNotFoundException. A
        /// missing file gives an empty dictionary, so that mode yields no presets.
        /// </summary>
        private Dictionary<string, MicroscopeSettings> ReadPresetsForMode(MicroscopeAbstraction.InstrumentMode mode)
        {
            if (!File.Exists(tomographyPresetPersistenceFiles[mode]))
            {
                return new Dictionary<string, MicroscopeSettings>();
            }

            // STEM files hold StemMicroscopeSettings values and need their own serializer type,
            // while TEM and EFTEM share one layout.
            if (mode == MicroscopeAbstraction.InstrumentMode.STEM)
            {
                return DeserializeStem();
            }
            else
            {
                return DeserializeTemEftem(tomographyPresetPersistenceFiles[mode]);
            }
        }

        /// <summary>
        /// Reads the whole file as a Dictionary&lt;string, MicroscopeSettings&gt;, using
        /// knownTypesList for the derived member types.
        /// </summary>
        private Dictionary<string, MicroscopeSettings> DeserializeTemEftem(string file)
        {
            try
            {
                using (var fileStream = new FileStream(file, FileMode.Open, FileAccess.Read))
                {
                    var serializer = new DataContractSerializer(typeof(Dictionary<string, MicroscopeSettings>), knownTypesList);

                    var microscopeSettings = (Dictionary<string, MicroscopeSettings>)serializer.ReadObject(fileStream);

                    return microscopeSettings;
                }
            }
            catch (Exception e)
            {
                Log.Error(typeof(TomographyPresetImporter), string.Format(Resources.TomographyPresetReader_Deserialize_ErrorWhenParsingPresetFile, file), e);

                return new Dictionary<string, MicroscopeSettings>();
            }
        }

        private Dictionary<string, MicroscopeSettings> DeserializeStem()
        {
            var file = tomographyPresetPersistenceFiles[MicroscopeAbstraction.InstrumentMode.STEM];

            try
            {
                using (var fileStream = new FileStream(file, FileMode.Open, FileAccess.Read))
                {
                    var serializer = new DataContractSerializer(typeof(Dictionary<string, StemMicroscopeSettings>), knownTypesList);

                    var microscopeSettings = (Dictionary<string, StemMicroscopeSettings>)serializer.ReadObject(fileStream);

                    // Keeps the keys and casts each value to MicroscopeSettings, so STEM presets
                    // flow through the same PresetInfo path as the other modes.
                    return microscopeSettings.ToDictionary(x => x.Key, x => x.Value as MicroscopeSettings);
                }
            }
            catch (Exception e)
            {
                Log.Error(this, string.Format(Resources.TomographyPresetReader_Deserialize_ErrorWhenParsingPresetFile, file), e);

                return new Dictionary<string, MicroscopeSettings>();
            }
        }
    }
}
