using System;
using Maps.Plugins.Interfaces;

namespace Maps.Plugins.Services.Layers.DataCache
{
    /// <summary>
    /// Parameters of a plug-in's layer groups (not of annotation layers, which are groups too).
    /// </summary>
    public class GroupLayerDataCache<T> : LayerDataCache<T> where T : class, new()
    {
        public GroupLayerDataCache(Guid pluginGuid, IServiceLocator serviceLocator = null) : base(pluginGuid, serviceLocator)
        {
        }

        protected override bool IsCached(ILayer layer)
        {
            return layer is ILayerGroup && !(layer is IAnnotationLayer);
        }
    }
}
