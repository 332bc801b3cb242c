using System;
using Maps.Plugins.Interfaces;

namespace Maps.Plugins.Services.Layers.DataCache
{
    /// <summary>
    /// A plug-in's parameters for each tile layer it serves.
    /// </summary>
    public interface ITileLayerDataCache<T> : ILayerDataCache<T> where T : class
    {
    }

    /// <summary>
    /// Parameters of the tile layers a plug-in serves, whichever plug-in owns them.
    /// </summary>
    public class TileLayerDataCache<T> : LayerDataCache<T>, ITileLayerDataCache<T> where T : class, new()
    {
        public TileLayerDataCache(Guid pluginGuid, IServiceLocator serviceLocator = null) : base(pluginGuid, serviceLocator)
        {
        }

        protected override bool IsCached(ILayer layer)
        {
            return layer is ITileLayer;
        }
    }
}
