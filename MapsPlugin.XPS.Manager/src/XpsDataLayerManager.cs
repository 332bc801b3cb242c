/*
 * Lets the host recognise and set up XPS data annotation layers, in the same way SnapMapManager
 * does for image layers. A layer is served only when it carries this plugin's guid and has
 * XpsDataParameters in the cache, and creating a new annotation layer makes sure those parameters
 * exist.
 */
using System;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Services.Layers.DataCache;

namespace MapsPlugin.XPS.Manager
{
    public class XpsDataLayerManager : IAnnotationManager, IPluginDescriptor
    {
        private readonly ILayerDataCache<XpsDataParameters> xpsDataParametersCache;

        public XpsDataLayerManager(ILayerDataCache<XpsDataParameters> xpsDataParametersCache)
        {
            this.xpsDataParametersCache = xpsDataParametersCache;
        }

        public bool CanServe(IAnnotationLayer layer)
        {
            // Both conditions must hold; cached parameters alone are not enough if the layer's
            // PluginGuid differs.
            return layer.PluginGuid == PluginGuid && xpsDataParametersCache.GetParameters(layer) != null;
        }

        public bool OnCreateNewAnnotationLayer(IAnnotationLayer layer)
        {
            // Always reports success. After this call the layer passes CanServe, provided its
            // PluginGuid is also set.
            xpsDataParametersCache.GetOrCreateParameters(layer);
            return true;
        }

        public string AnnotationDefaultName
        {
            get
            {
                return "XPS Data";
            }
        }

        public string DisplayName
        {
            get
            {
                return "XpsDataLayerManager";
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
