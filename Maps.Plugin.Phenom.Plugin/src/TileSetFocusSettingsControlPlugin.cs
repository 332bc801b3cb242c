/*
 * Provides the "Focus" edit tab for tile layers, pairing a WPF control with a plugin Guid and
 * asking for UI position 20.
 */
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;
using System;
using System.Windows.Controls;

namespace Maps.Plugin.Phenom.Plugin
{
    public class TileSetFocusSettingsControlPlugin : ITileLayerEditControl
    {
        public string HeaderImageResourceString { get; } = "microscopy.beam.focus.img";

        public TileSetFocusSettingsControlPlugin(Control control, Guid pluginGuid)
        {
            this.Control = control;
            this.PluginGuid = pluginGuid;
        }

        public Guid PluginGuid { get; private set; }
        public Control Control { get; }
        public string Header => "Focus";
        public int RequestedPositionInUi => 20;

        /// <summary>
        /// Serves only layers whose plugin Guid equals the constructor's Guid; the cast throws if
        /// the layer lacks ILayerPluginInfo.
        /// </summary>
        public bool CanServe(ITileLayer layer)
        {
            return ((ILayerPluginInfo)layer).PluginGuid == this.PluginGuid;
        }
    }
}
