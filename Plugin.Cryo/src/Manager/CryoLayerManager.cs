/*
 * Classifies map layers into the plugin's layer types and routes parameter lookups to the matching
 * cache. A layer's type comes first from the explicit mapping that AddLayer fills and, failing
 * that, from whichever of the ROI, fiducial or site caches already holds parameters for the layer.
 * The manager listens to the host's layer-removed event, forwards it and forgets the layer's
 * mapping. It raises LayerAdded after registering a new layer and creating its parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;


namespace Plugin.Cryo.Manager
{
    public class CryoLayerManager : ICryoLayerManager
    {
        private readonly ILayersManagerService layersManagerService;
        private readonly LayerDataCacheService layerDataCacheService;

        public event EventHandler<LayerEventArgs> LayerRemoved;

        public event EventHandler<LayerEventArgs> LayerAdded;

        public Guid PluginGuid => PluginGuidHolder.Guid;

        public bool CanServe(IAnnotationLayer layer)
        {
            return layer.PluginGuid == PluginGuid;
        }

        private readonly Dictionary<ILayer, LayerType> layerMapping = new Dictionary<ILayer, LayerType>();

        public CryoLayerManager(ILayersManagerService layersManagerService, LayerDataCacheService layerDataCacheService)
        {
            this.layersManagerService = layersManagerService;
            this.layerDataCacheService = layerDataCacheService;
            layersManagerService.LayerRemoved += LayersManagerService_LayerRemoved;
        }

        private void LayersManagerService_LayerRemoved(object sender, LayerEventArgs e)
        {
            // The event is raised before the mapping is dropped, so handlers that call
            // GetLayerType still see the registered type.
            LayerRemoved?.Invoke(this, e);
            layerMapping.Remove(e.Layer);
        }

        public void AddLayer(ILayer layer, LayerType layerType)
        {
            // Dictionary.Add throws ArgumentException if the same layer is added twice, before any
            // parameters are created or LayerAdded fires.
            layerMapping.Add(layer, layerType);
            // Called for its side effect: the lookup uses the type just mapped, so the matching
            // cache creates the layer's parameters now.
            GetOrCreateParameters(layer);
            LayerAdded?.Invoke(this, new LayerEventArgs(layer));
        }

        public bool IsLayerOfType(ILayer layer, LayerType layerType)
        {
            var annotationLayer = layer as IAnnotationLayer;
            // Non-annotation layers, and annotation layers owned by another plugin, never match,
            // whatever their mapping says.
            return annotationLayer != null && this.CanServe(annotationLayer) && GetLayerType(layer) == layerType;
        }

        public LayerType GetLayerType(ILayer layer)
        {
            if (layerMapping.ContainsKey(layer))
            {
                return layerMapping[layer];
            }
            else if (this.layerDataCacheService.RoiParametersCache.GetParameters(layer) != null)
            {
                return LayerType.Roi;
            }
            else if (this.layerDataCacheService.FiducialParametersCache.GetParameters(layer) != null)
            {
                return LayerType.Fiducial;
            }
            else if (this.layerDataCacheService.SiteParametersCache.GetParameters(layer) != null)
            {
                return LayerType.Lamella;
            }
            else
            {
                return LayerType.Unknown;
            }
        }

        public CryoLayerParameters GetOrCreateParameters(ILayer layer)
        {
            switch (GetLayerType(layer))
            {
                case LayerType.Roi:
                    return layerDataCacheService.RoiParametersCache.GetOrCreateParameters(layer);
                case LayerType.Fiducial:
                    return layerDataCacheService.FiducialParametersCache.GetOrCreateParameters(layer);
                case LayerType.Lamella:
                    return layerDataCacheService.SiteParametersCache.GetOrCreateParameters(layer);
                // Unknown layers get no parameters, so callers receive null instead of a new
                // entry.
                default:
                    return null;
            }
        }

        public CryoLayerParameters GetParameters(ILayer layer)
        {
            switch (GetLayerType(layer))
            {
                case LayerType.Roi:
                    return layerDataCacheService.RoiParametersCache.GetParameters(layer);
                case LayerType.Fiducial:
                    return layerDataCacheService.FiducialParametersCache.GetParameters(layer);
                case LayerType.Lamella:
                    return layerDataCacheService.SiteParametersCache.GetParameters(layer);
                default:
                    return null;
            }
        }

        public ILayer GetLayerForParameters(CryoLayerParameters parameters)
        {
            var roiParameters = parameters as RoiParameters;
            if (roiParameters != null)
            {
                return layerDataCacheService.RoiParametersCache.GetLayerForParameters(roiParameters);
            }

            var fiducialParameters = parameters as FiducialParameters;
            if (fiducialParameters != null)
            {
                return layerDataCacheService.FiducialParametersCache.GetLayerForParameters(fiducialParameters);
            }

            // Only ROI and fiducial parameters are resolved back to a layer; any other parameter
            // type, or null, returns null.
            return null;
        }

        public List<ILayer> GetAllLamellaLayers()
        {
            // Scans every layer from the host and keeps those that IsLayerOfType accepts as
            // Lamella, so layers from other plugins are excluded.
            return this.layersManagerService.GetAllLayers().Where(x => this.IsLayerOfType(x, LayerType.Lamella))
                .ToList();
        }
    }
}
