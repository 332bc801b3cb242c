/*
 * Declares importing presets and batch positions: a first import of batch positions from a file,
 * and an update of the batch positions under an existing root layer group, either from a file or
 * from the gRPC server. It also exposes an ImportFailed event.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using Rendario.Applications.Common.Services;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Exports;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Properties;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Maps.LoggingService;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager;
using Rendario.SharedObjects;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager
{
	public interface ITomographyImportService
	{
		event EventHandler ImportFailed;
		void ImportPresets();
		void ImportBatchPositions(string fileName);
		void UpdateBatchPositions(ILayerGroup batchPositionsRootLayer, string fileName);
		void UpdateBatchPositionsViaGrpcServer();
	}
}
