/*
 * Declares the single operation that imports tomography tiling corrections.
 * TomographyTilingCorrectionsImporter implements it by reading a reference-corrections file and
 * saving the converted entries through the tiling corrections service.
 */
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Exports;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ProgressDialog;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ProgressDialog.Contents;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Properties;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
    public interface ITomographyTilingCorrectionsImporter
    {
        void ImportCorrections();
    }
}
