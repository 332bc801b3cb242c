/*
 * Wraps a toolbar control and the GUID of the plugin that owns it, so the host can take it through
 * ILayerActionToolbarControl. Both values are fixed in the constructor.
 */
using System;
using System.Windows.Controls;
using Maps.Plugins.Interfaces.Controls;

namespace Plugin.Cryo
{
    public class LayerActionControlPlugin : ILayerActionToolbarControl
    {
        public LayerActionControlPlugin(Control layerActionToolbarControl, Guid pluginGuid)
        {
            PluginGuid = pluginGuid;
            Control = layerActionToolbarControl;
        }

        public Guid PluginGuid { get; private set; }
        public Control Control { get; private set; }
    }
}
