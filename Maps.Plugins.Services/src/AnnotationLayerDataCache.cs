/*
 * Restricts the layer data cache to annotation layers. Annotation layers belong here and not in
 * GroupLayerDataCache, which excludes them.
 */
using System;
using Maps.Plugins.Interfaces;

namespace Maps.Plugins.Services.Layers.DataCache
{
    /// <summary>
    /// Parameters of a plug-in's annotation layers.
    /// </summary>
    public class AnnotationLayerDataCache<T> : LayerDataCache<T> where T : class, new()
    {
        public AnnotationLayerDataCache(Guid pluginGuid, IServiceLocator serviceLocator = null) : base(pluginGuid, serviceLocator)
        {
        }

        protected override bool IsCached(ILayer layer)
        {
            return layer is IAnnotationLayer;
        }
    }
}
