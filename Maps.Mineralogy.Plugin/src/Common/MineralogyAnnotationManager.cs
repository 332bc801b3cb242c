/*
 * Claims annotation layers for the mineralogy plugin by comparing each layer's plugin GUID with
 * MineralogyPlugin.PluginId.
 */
using System;
using Maps.Mineralogy.Plugin.Plugin;
using Maps.Plugins.Interfaces;

namespace Maps.Mineralogy.Plugin.Common
{
    public class MineralogyAnnotationManager : IAnnotationManager
    {
        public string DisplayName => "Mineralogy Annotation Manager";

        public string AnnotationDefaultName => "Annotation";

        public Guid PluginGuid => MineralogyPlugin.PluginId;

        public bool CanServe(IAnnotationLayer layer)
        {
            return layer.PluginGuid == PluginGuid;
        }

        /// <summary>
        /// Accepts creation only for layers belonging to this plugin, by the same GUID test as
        /// CanServe.
        /// </summary>
        public bool OnCreateNewAnnotationLayer(IAnnotationLayer layer)
        {
            if (layer.PluginGuid != PluginGuid)
            {
                return false;
            }
            
            return true;
        }
    }
}
