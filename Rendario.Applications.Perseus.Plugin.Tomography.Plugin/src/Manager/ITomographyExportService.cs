/*
 * Declares sending lamella sites, areas of interest and sites of interest to a gRPC server, either
 * for a given list of layers or for all layers of that kind.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Windows;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Exports;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Properties;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Maps.LoggingService;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ProgressDialog;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ProgressDialog.Contents;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;
using Rendario.SharedObjects;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager
{
	public interface ITomographyExportService
    {
	    /// <summary>
	    /// The list overloads take a sendOnlyWhenChanged flag and the export-all overloads take an
	    /// autoSync flag. Both default to false when the caller omits them.
	    /// </summary>
	    void ExportLamellaSitesToGrpcServer(List<ILayer> lamellaLayers, bool sendOnlyWhenChanged = false);
		void ExportAreasOfInterestToGrpcServer(List<ILayer> areaLayers, bool sendOnlyWhenChanged = false);
		void ExportSitesOfInterestToGrpcServer(List<ILayer> siteLayers, bool sendOnlyWhenChanged = false);
		void ExportAllLamellaSitesToGrpcServer(bool autoSync = false);
		void ExportAllAreasOfInterestToGrpcServer(bool autoSync = false);
		void ExportAllSitesOfInterestToGrpcServer(bool autoSync = false);
    }
}
