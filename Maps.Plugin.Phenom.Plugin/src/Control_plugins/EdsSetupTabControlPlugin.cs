/*
 * Wraps a supplied WPF control as a tile-layer editing tab with a fixed header, icon resource key
 * and requested UI position, and serves only layers whose plugin GUID equals the one given at
 * construction.
 */
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;
using System;
using System.Windows.Controls;

namespace Maps.Plugin.Phenom.Plugin.Control_plugins
{
    public class EdsSetupTabControlPlugin : ITileLayerMainEditControl
    {
        public Control Control { get; }
        public Guid PluginGuid { get; }
        public string HeaderImageResourceString { get; }
        public string Header { get; }
        public int RequestedPositionInUi { get; }

        public EdsSetupTabControlPlugin(Control control, Guid pluginGuid)
        {
            Control = control;
            PluginGuid = pluginGuid;
            Header = "EDS";
            HeaderImageResourceString = "experiment.spectrum.32x.img";
            RequestedPositionInUi = 90;
        }

        /// <summary>
        /// Compares GUIDs by value, so a layer from any other plugin is refused.
        /// </summary>
        public bool CanServe(ITileLayer layer) => layer.PluginGuid == this.PluginGuid;
    }
}
