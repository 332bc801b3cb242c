/*
 * Creates the three annotation layer data caches, for site, ROI and fiducial parameters. All three
 * are keyed to the plugin GUID and built from the same service locator. Each cache is created once
 * in the constructor and exposed only through the ILayerDataCache interface, so every reader of a
 * property shares the same instance.
 */
using System;

using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugins;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.DataTypes;
using Maps.Plugins.Services.Layers.DataCache;

using Plugin.Cryo.AutoTemBridge.Interfaces;

namespace Plugin.Cryo.Manager
{
	public class LayerDataCacheService
	{
		readonly AnnotationLayerDataCache<SiteParameters> siteParametersCache;
		readonly AnnotationLayerDataCache<RoiParameters> roiParametersCache;
		readonly AnnotationLayerDataCache<FiducialParameters> fiducialParametersCache;

		public ILayerDataCache<SiteParameters> SiteParametersCache => siteParametersCache;

		public ILayerDataCache<RoiParameters> RoiParametersCache => roiParametersCache;

		public ILayerDataCache<FiducialParameters> FiducialParametersCache => fiducialParametersCache;

		public LayerDataCacheService(IServiceLocator serviceFactory)
		{
			siteParametersCache = new AnnotationLayerDataCache<SiteParameters>(PluginGuidHolder.Guid, serviceFactory);
			roiParametersCache = new AnnotationLayerDataCache<RoiParameters>(PluginGuidHolder.Guid, serviceFactory);
			fiducialParametersCache = new AnnotationLayerDataCache<FiducialParameters>(PluginGuidHolder.Guid, serviceFactory);
		}
	}
}
