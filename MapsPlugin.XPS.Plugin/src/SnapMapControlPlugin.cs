/*
 * Wraps the SnapMap edit control with its header, requested UI position and plugin GUID so the
 * host can offer it for image layers. CanServe accepts a layer only when it belongs to this plugin
 * and the SnapMap parameter cache returns parameters for it.
 */
using System;
using System.Windows.Controls;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;
using Maps.Plugins.Services.Layers.DataCache;
using MapsPlugin.XPS.Manager;

namespace MapsPlugin.XPS.Plugin
{
	public class SnapMapControlPlugin : IImageLayerEditControl
	{
		public SnapMapControlPlugin(string header, Control control, int position, Guid pluginGuid, ILayerDataCache<SnapMapParameters> snapMapParametersCache)
		{
			Header = header;
			Control = control;
			RequestedPositionInUi = position;
			PluginGuid = pluginGuid;
			SnapMapParametersCache = snapMapParametersCache;
		}

		public bool CanServe(IImageLayer layer)
		{
			// The GUID test short-circuits, so layers of other plugins never reach the SnapMap
			// cache.
			return layer.PluginGuid == PluginGuid && SnapMapParametersCache.GetParameters(layer) != null;
		}

		public Guid PluginGuid { get; }
		public Control Control { get; }
		public string Header { get; }
		public int RequestedPositionInUi { get; }
		public ILayerDataCache<SnapMapParameters> SnapMapParametersCache { get; }
	}
}
