/*
 * Pairs a WPF control with a plugin Guid to provide the "Advanced" tab for tile layers, asking for
 * position 40 in the user interface.
 */
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;
using System;
using System.Windows.Controls;

namespace Maps.Plugin.Phenom.Plugin
{
    public class TileSetAdvancedParametersControlPlugin : IAdvancedAcquisitionParametersControl
    {
        public string HeaderImageResourceString { get; } = "action.calibrate.horizontal.img";

        public TileSetAdvancedParametersControlPlugin(Control control, Guid pluginGuid)
        {
            this.Control = control;
            this.PluginGuid = pluginGuid;
        }

        public Guid PluginGuid { get; }
        public Control Control { get; }
        public string Header => "Advanced";
        public int RequestedPositionInUi => 40;

        /// <summary>
        /// The cast throws InvalidCastException if the layer lacks ILayerPluginInfo; layers that
        /// carry a different plugin Guid are declined.
        /// </summary>
        public bool CanServe(ITileLayer layer)
        {
            return ((ILayerPluginInfo)layer).PluginGuid == this.PluginGuid;
        }
    }
}
