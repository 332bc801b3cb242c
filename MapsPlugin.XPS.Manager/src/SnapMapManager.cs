/*
 * Lets the host recognise and set up snap map image layers. A layer is served only when it carries
 * this plugin's guid and already has SnapMapParameters in the cache, and creating a new layer
 * makes sure those parameters exist.
 */
using System;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Services.Layers.DataCache;

namespace MapsPlugin.XPS.Manager
{
	public class SnapMapManager : IImageLayerManager, IPluginDescriptor
	{
		private readonly ILayerDataCache<SnapMapParameters> snapMapParametersCache;

		public SnapMapManager(ILayerDataCache<SnapMapParameters> snapMapParametersCache)
		{
			this.snapMapParametersCache = snapMapParametersCache;
		}

		public bool CanServe(IImageLayer layer)
		{
			// Both checks are required, so a layer stamped with the guid but without cached
			// parameters is refused.
			return layer.PluginGuid == PluginGuid && snapMapParametersCache.GetParameters(layer) != null;
		}

		public bool OnCreateNewImageLayer(IImageLayer layer)
		{
			// Always reports success once the cache holds parameters for the layer.
			snapMapParametersCache.GetOrCreateParameters(layer);
			return true;
		}

		public string ImageLayerDefaultName
		{
			get
			{
				return "XPS SnapMap";
			}
		}

		public string DisplayName
		{
			get
			{
				return "SnapMapManager";
			}
		}

		public Guid PluginGuid
		{
			get
			{
				return PluginGuidHolder.Guid;
			}
		}
	}
}
