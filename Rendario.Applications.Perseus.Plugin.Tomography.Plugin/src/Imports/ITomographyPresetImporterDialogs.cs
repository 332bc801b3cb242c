/*
 * Declares the dialogs used around a preset import: warnings about missing modes or presets, no
 * presets found, nothing to import, old tomography presets found, and overwriting existing
 * templates, plus a progress dialog and the final success, not-imported and error messages.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Windows;
using Rendario.Applications.Common.Types;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Exports;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Properties;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ProgressDialog;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ProgressDialog.Contents;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
	public interface ITomographyPresetImporterDialogs
	{
		/// <summary>
		/// The bool-returning dialogs receive validator results or preset lists and hand a bool
		/// back, so the caller can branch on it.
		/// </summary>
		bool MissingModesDialog(PresetValidatorResult validatorResult);
		bool MissingPresetsDialog(PresetValidatorResult validatorResult);
		bool NoPresetsFoundDialog();
		void NoPresetsToImport();
		bool OldTomoPresetsFoundDialog(List<PresetInfo> presets);
		bool OverwriteExistingTemplatesDialog(ExistingPresetsValidatorResult validatorResult);

		IProgressDialogViewModel<IProgressContentViewModel> PresetImportProgressDialog();

		void PresetsImportedDialog(int newPresetCount, int replacedPresetCount);
		void PresetsNotImportedDialog();
		void ErrorDuringImport(string exceptionMessage);
	}
}
