/*
 * Declares one parameterless entry point that imports presets across the instrument modes an
 * implementation supports. It returns nothing, so its outcome is not reported through a return
 * value.
 */
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using Rendario.Applications.Common.Services;
using Rendario.Applications.Common.Types;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Exports;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Properties;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;
using Maps.LoggingService;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ProgressDialog;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ProgressDialog.Contents;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
	public interface ITomographyPresetImporter
	{
		void ImportPresetsForSupportedModes();
	}
}
