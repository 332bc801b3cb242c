/*
 * Wraps the XPS data edit control with its header, requested UI position and plugin GUID so the
 * host can offer it for annotation layers. CanServe accepts a layer only when it belongs to this
 * plugin and the XPS data cache returns parameters for it.
 */
using System;
using System.Windows.Controls;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;
using Maps.Plugins.Services.Layers.DataCache;
using MapsPlugin.XPS.Manager;

namespace MapsPlugin.XPS.Plugin
{
	public class XpsDataPlugin : IAnnotationLayerEditControl
	{
		public XpsDataPlugin(string header, Control control, int position, Guid pluginGuid, ILayerDataCache<XpsDataParameters> xpsDataParametersCache)
		{
			Header = header;
			Control = control;
			RequestedPositionInUi = position;
			PluginGuid = pluginGuid;
			XpsDataParametersCache = xpsDataParametersCache;
		}

		public bool CanServe(IAnnotationLayer layer)
		{
			// The GUID test runs first, so the cache is only queried for this plugin's layers.
			return layer.PluginGuid == PluginGuid && XpsDataParametersCache.GetParameters(layer) != null;
		}

		public Guid PluginGuid { get; }
		public Control Control { get; }
		public string Header { get; }
		public int RequestedPositionInUi { get; }
		public ILayerDataCache<XpsDataParameters> XpsDataParametersCache { get; }
	}
}
