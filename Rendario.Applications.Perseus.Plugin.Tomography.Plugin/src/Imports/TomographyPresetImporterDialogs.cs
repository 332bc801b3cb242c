/*
 * Each step of a tomography preset import is shown to the user as a modal message box. Every
 * method builds a dialog through the dialog factory from resource strings, shows it through the
 * dialog service and, for yes/no questions, returns whether the user chose Yes. Lists of presets,
 * modes or overwrite pairs are joined into text and passed to the factory as extra arguments after
 * the resource message. The only state is the two injected services. The progress dialog is the
 * one dialog handed back to the caller, after ShowDialog has been called on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Properties;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ProgressDialog;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ProgressDialog.Contents;
using Maps.Plugins.Interfaces.Services.DialogService;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
    public class TomographyPresetImporterDialogs : ITomographyPresetImporterDialogs
    {
        private readonly IDialogFactoryService dialogFactoryService;
        private readonly IDialogService dialogService;

        /// <summary>Initializes a new instance of the <see cref="T:Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports.TomographyPresetImporterDialogs"/> class.</summary>
        public TomographyPresetImporterDialogs(IDialogFactoryService dialogFactoryService, IDialogService dialogService)
        {
            this.dialogFactoryService = dialogFactoryService;
            this.dialogService = dialogService;
        }
        
        public bool OldTomoPresetsFoundDialog(List<PresetInfo> presets)
        {
            // Each preset becomes one line with the mode upper-cased and then the name, for
            // example "TEM - Low dose from Tomo".
            string presetNames = string.Join(Environment.NewLine, presets.Select(x => $"{x.InstrumentMode.ToString().ToUpper()} - {x.Name}"));
            var oldTomoPresetsToBeDeletedDialog = dialogFactoryService.CreateSimpleMessageBoxDialog(
                            Resources.TomographyPresetImporter_Info,
                            ButtonPreset.YesNo, DialogIcon.Information,
                            Resources.TomographyPresetImporterDialogs_DeleteOldTomoPresets,
                            presetNames);

            // Result is read only after ShowCustomDialog returns. Any outcome other than Yes,
            // including No, gives false.
            dialogService.ShowCustomDialog(oldTomoPresetsToBeDeletedDialog);
            return oldTomoPresetsToBeDeletedDialog.Result == Result.Yes;
        }

        public bool NoPresetsFoundDialog()
        {
            var noPresetsFoundDialog = dialogFactoryService.CreateSimpleMessageBoxDialog(
                            Resources.TomographyPresetImporter_Info,
                            Resources.TomographyPresetImporter_InformUserToRunTomography_NoTomographyPresetsDetected,
                            ButtonPreset.OK, DialogIcon.Information);
            
            dialogService.ShowCustomDialog(noPresetsFoundDialog);
            // This method returns false however the OK-only dialog is closed.
            return false;
        }

        public bool MissingModesDialog(PresetValidatorResult validatorResult)
        {
            // Missing modes are listed one per line with a leading " - ". Available modes go on a
            // single comma-separated line instead, for example "TEM, STEM".
            string missingModesString = string.Join(
                Environment.NewLine,
                validatorResult.MissingModes.Select(x =>
                    $" - {x.ToString().ToUpper()}"));
            string availableModesString = string.Join(", ",
                validatorResult.AvailableModes.Select(x => x.ToString().ToUpper()));
            
            // Two format arguments follow the message resource, in this order: the missing-mode
            // list, then the available-mode list.
            var missingModesTomographyPresetsDialog = dialogFactoryService.CreateSimpleMessageBoxDialog(
                            Resources.TomographyPresetImporter_Info,
                            ButtonPreset.YesNo, DialogIcon.Information,
                            Resources.TomographyPresetImporter_InformUserToRunTomography_TomographyPresetsWereNotComplete_ContinueYesNo,
                            missingModesString, availableModesString);
            
            dialogService.ShowCustomDialog(missingModesTomographyPresetsDialog);
            return missingModesTomographyPresetsDialog.Result == Result.Yes;
        }
        
        public bool MissingPresetsDialog(PresetValidatorResult validatorResult)
        {
            // Unlike the other lists, the instrument mode is printed exactly as ToString gives it.
            // Only the preset type is upper-cased, so Template appears as "TEMPLATE".
            string names = string.Join(Environment.NewLine, validatorResult.MissingPresets.Select(x => $"{x.InstrumentMode} - {x.PresetType.ToString().ToUpper()}"));
            var missingPresetsDialog = dialogFactoryService.CreateSimpleMessageBoxDialog(
                Resources.TomographyPresetImporter_Info,
                ButtonPreset.YesNo, DialogIcon.Information,
                Resources.TomographyPresetImporterDialogs_SomePresetsMissing_ContinueYesNo,
                names);
            
            dialogService.ShowCustomDialog(missingPresetsDialog);
            return missingPresetsDialog.Result == Result.Yes;
        }
        
        public bool OverwriteExistingTemplatesDialog(ExistingPresetsValidatorResult validatorResult)
        {
            // Each pair becomes "[MODE] existing name --> new name". Item1 is the existing
            // template and Item2 the incoming preset, which matches the tuple order built by
            // ValidatePresetsAlreadyExist. A template matched by several incoming presets appears
            // once for each pair.
            var templatesToOverwrite = string.Join(Environment.NewLine, validatorResult.TemplatesToOverwrite.Select(x => $"[{x.Item1.InstrumentMode.ToString().ToUpper()}] {x.Item1.Name} --> {x.Item2.Name}"));
            var overwritingOldPresetsDialog = dialogFactoryService.CreateSimpleMessageBoxDialog(
                            Resources.TomographyPresetImporter_Info,
                            ButtonPreset.YesNo, DialogIcon.Information,
                            Resources.TomographyPresetImporterDialogs_ExistingTemplatesWillBeOverwritten_ContinueYesNo,
                            templatesToOverwrite);

            dialogService.ShowCustomDialog(overwritingOldPresetsDialog);
            return overwritingOldPresetsDialog.Result == Result.Yes;
        }
        
        public void PresetsImportedDialog(int newPresetCount, int replacedPresetCount)
        {
            // The counts are passed as format arguments in this order: new presets first, then
            // replaced presets.
            var importSuccessfulDialog = dialogFactoryService.CreateSimpleMessageBoxDialog(
                           Resources.TomographyPresetImporter_ImportSuccessful,
                            ButtonPreset.OK,
                            DialogIcon.Information,
                            Resources.TomographyPresetImporter_InformUserOnSuccessfulImport_TomographyPresetsImportSuccess,
                            newPresetCount,
                            replacedPresetCount);

            dialogService.ShowCustomDialog(importSuccessfulDialog);
        }

        /// <summary>
        /// Presets not imported dialog.
        /// </summary>
        public void PresetsNotImportedDialog()
        {
            // This uses the overload without format arguments and shows a warning icon rather than
            // an information icon.
            var importNotSuccessfulDialog = dialogFactoryService.CreateSimpleMessageBoxDialog(Resources.TomographyPresetImporter_ImportNotSuccessful,
                Resources.TomographyPresetImporter_PresetsNotImportedDialog_TomographyPresetsImportFail,
                ButtonPreset.OK, DialogIcon.Warning);

            dialogService.ShowCustomDialog(importNotSuccessfulDialog);
        }

        public void ErrorDuringImport(string exceptionMessage)
        {
            // The exception message is shown as the body text without changes, under the
            // error-import title.
            var importFailedDialog = dialogFactoryService.CreateSimpleMessageBoxDialog(
                            Resources.TomographyPresetImporterDialogs_ErrorDuringImport,
                            exceptionMessage,
                           ButtonPreset.OK, DialogIcon.Error);
            
            dialogService.ShowCustomDialog(importFailedDialog);
        }
        
        public void NoPresetsToImport()
        {
            var noPresetsToImportDialog = dialogFactoryService.CreateSimpleMessageBoxDialog(
                Resources.TomographyPresetImporterDialogs_NoPresetsToImport,
                Resources.TomographyPresetImporterDialogs_NoPresetsToImport_TomographyPresetsImportNoPresetsLeft,
                ButtonPreset.OK, DialogIcon.Information);
            
            dialogService.ShowCustomDialog(noPresetsToImportDialog);
        }

        public IProgressDialogViewModel<IProgressContentViewModel> PresetImportProgressDialog()
        {
            var progressDialog = dialogFactoryService.CreateProgressDialog(
                    Resources
                        .TomographyPresetImporter_ShowPresetImportDialog_TomographyPresetImportDialogTitle,
                    Resources.TomographyPresetImporter_ShowPresetImportDialog_TomographyPresetImportDialogMessage);
            // Cancel is hidden before the dialog is shown, so this dialog offers the user no way
            // to abort the import.
            progressDialog.IsCancelVisible = false;
            progressDialog.ShowDialog();
            // The dialog is returned already shown, so the caller can update its progress content.
            return progressDialog;
        }



    }
}
