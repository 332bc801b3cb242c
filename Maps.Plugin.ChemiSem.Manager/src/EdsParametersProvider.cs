/*
 * Creates new EDS parameter objects, and reads or writes the EDS parameters stored for each tile
 * layer in a shared tile-layer data cache. A lookup by Guid first resolves the layer through the
 * layers manager service, then reads from the same cache as the overload that takes a layer.
 * Writes accept only the concrete EdsParameters type, because the cache is typed on it.
 */
using System;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Services.Layers.DataCache;

namespace Maps.Plugin.ChemiSem.Manager
{
    public class EdsParametersProvider : IEdsParametersProvider
    {
        private readonly ITileLayerDataCache<EdsParameters> tileLayerDataCache;
        private readonly ILayersManagerService layersManagerService;

        public EdsParametersProvider(
            ITileLayerDataCache<EdsParameters> tileLayerDataCache,
            ILayersManagerService layersManagerService)
        {
            this.tileLayerDataCache = tileLayerDataCache;
            this.layersManagerService = layersManagerService;
        }

        public IEdsParameters CreateEdsParameters()
        {
            return new EdsParameters();
        }

        public IEdsAnalysisParameters CreateEdsAnalysisParameters()
        {
            return new EdsAnalysisParameters();
        }

        public IEdsParameters GetEdsParameters(Guid tileLayerGuid)
        {
            // If the layer found for the Guid is not an ITileLayer, the `as` cast yields null, and
            // that null is passed on to the cache.
            var tileLayer = layersManagerService.FindLayer(tileLayerGuid) as ITileLayer;
            return tileLayerDataCache.GetParameters(tileLayer);
        }

        public IEdsParameters GetEdsParameters(ITileLayer tileLayer)
        {
            return tileLayerDataCache.GetParameters(tileLayer);
        }

        /// <summary>
        /// Unlike GetEdsParameters, this goes through the cache's get-or-create path, so a layer
        /// with no stored parameters can still yield an object.
        /// </summary>
        public IEdsParameters GetOrCreateEdsParameters(ITileLayer tileLayer)
        {
            return tileLayerDataCache.GetOrCreateParameters(tileLayer);
        }

        public void SetEdsParameters(ITileLayer tileLayer, IEdsParameters edsParameters)
        {
            // Any other IEdsParameters implementation is rejected with an ArgumentException
            // instead of being stored.
            if (edsParameters is EdsParameters concreteParameters)
                tileLayerDataCache.SetParameters(tileLayer, concreteParameters);
            else
                throw new ArgumentException("edsParameters must be of type EdsParameters");
        }
    }
}
