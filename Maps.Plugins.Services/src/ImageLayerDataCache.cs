/*
 * Restricts the layer data cache to image layers. Tile layers count too, because ITileLayer
 * extends IImageLayer.
 */
using System;
using Maps.Plugins.Interfaces;

namespace Maps.Plugins.Services.Layers.DataCache
{
    /// <summary>
    /// Parameters of a plug-in's image layers.
    /// </summary>
    public class ImageLayerDataCache<T> : LayerDataCache<T> where T : class, new()
    {
        public ImageLayerDataCache(Guid pluginGuid, IServiceLocator serviceLocator = null) : base(pluginGuid, serviceLocator)
        {
        }

        protected override bool IsCached(ILayer layer)
        {
            return layer is IImageLayer;
        }
    }
}
