/*
 * Annotation manager that claims only layers carrying the plugin's GUID, and gives each new
 * annotation layer passed to it one fixed color.
 */
using System;
using System.Drawing;
using Maps.Plugins.Interfaces;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager
{
    public class AreaAnnotationManager : IAnnotationManager
    {
        private readonly Color color;

        public Guid PluginGuid => PluginGuidHolder.Guid;
        public string DisplayName => "Batch Position Annotation Manager";
        public string AnnotationDefaultName => "Area";

        public AreaAnnotationManager(Color color)
        {
            this.color = color;
        }

        public bool CanServe(IAnnotationLayer layer)
        {
            return layer.PluginGuid.Equals(this.PluginGuid);
        }

        public bool OnCreateNewAnnotationLayer(IAnnotationLayer layer)
        {
            // Always reports success, and every layer created through one instance gets the same
            // color that was passed to the constructor.
            layer.Color = this.color;
            return true;
        }
    }
}
