/*
 * Annotation manager for line scan layers: it serves a layer only when the layer carries the
 * plugin Guid and already has LineScanParameters in the shared cache, and it creates those
 * parameters when a new annotation layer is set up. Its names are fixed strings.
 */
using System;
using Maps.Common.Services;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Services.Layers.DataCache;

namespace MapsPlugin.XPS.Manager
{
    public class LineScanManager : IAnnotationManager, IPluginDescriptor
    {
        private readonly ILayerDataCache<LineScanParameters> lineScanParametersCache;

        public LineScanManager(ILayerDataCache<LineScanParameters> lineScanParametersCache)
        {
            this.lineScanParametersCache = lineScanParametersCache;
        }

        /// <inheritdoc />
        public bool CanServe(IAnnotationLayer layer)
        {
            // Both tests are needed; a layer tagged with the plugin Guid but without cached
            // parameters is refused.
            return layer.PluginGuid == this.PluginGuid
                   && lineScanParametersCache.GetParameters(layer) != null;
        }

        /// <inheritdoc />
        public bool OnCreateNewAnnotationLayer(IAnnotationLayer layer)
        {
            // The parameters are not used here; the call only makes sure the cache holds an entry,
            // and the result is always true.
            lineScanParametersCache.GetOrCreateParameters(layer);
            return true;
        }

        /// <inheritdoc />
        public string AnnotationDefaultName
        {
            get { return "XPS LineScan"; }
        }

        /// <inheritdoc />
        public string DisplayName
        {
            get { return "LineScanManager"; }
        }

        /// <inheritdoc />
        public Guid PluginGuid
        {
            get { return PluginGuidHolder.Guid; }
        }
    }
}
