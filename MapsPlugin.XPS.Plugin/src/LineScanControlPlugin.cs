/*
 * Wraps a line-scan edit control with its header, requested UI position and plugin GUID so the
 * host can offer it for annotation layers. CanServe accepts a layer only when it belongs to this
 * plugin and the line-scan parameter cache returns parameters for it.
 */
using System;
using System.Windows.Controls;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;
using Maps.Plugins.Services.Layers.DataCache;
using MapsPlugin.XPS.Manager;

namespace MapsPlugin.XPS.Plugin
{
	public class LineScanControlPlugin : IAnnotationLayerEditControl
	{
		public LineScanControlPlugin(string header, Control control, int position, Guid pluginGuid, ILayerDataCache<LineScanParameters> lineScanParametersCache)
		{
			Header = header;
			Control = control;
			RequestedPositionInUi = position;
			PluginGuid = pluginGuid;
			LineScanParametersCache = lineScanParametersCache;
		}

		public bool CanServe(IAnnotationLayer layer)
		{
			// Both conditions must hold, and the GUID test runs first, so the cache is only
			// consulted for layers of this plugin.
			return layer.PluginGuid == PluginGuid && LineScanParametersCache.GetParameters(layer) != null;
		}

		public Guid PluginGuid { get; }
		public Control Control { get; }
		public string Header { get; }
		public int RequestedPositionInUi { get; }
		public ILayerDataCache<LineScanParameters> LineScanParametersCache { get; }
	}
}
