/*
 * Provides the "Autofunctions" edit tab for tile layers, holding a WPF control and a plugin Guid
 * that only the constructor sets.
 */
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;
using System;
using System.Windows.Controls;

namespace Maps.Plugin.Phenom.Plugin
{
    public class TileSetAutoFunctionsControlPlugin : ITileLayerEditControl
    {
        public string HeaderImageResourceString { get; } = "tool.autofunction.img";

        public TileSetAutoFunctionsControlPlugin(Control control, Guid pluginGuid)
        {
            Control = control;
            PluginGuid = pluginGuid;
        }

        public Control Control { get; private set; }
        public Guid PluginGuid { get; private set; }
        public string Header => "Autofunctions";
        public int RequestedPositionInUi => 30;

        /// <summary>
        /// Accepts only layers whose plugin Guid equals the one given at construction; the cast
        /// throws if the layer lacks ILayerPluginInfo.
        /// </summary>
        public bool CanServe(ITileLayer layer)
        {
            return ((ILayerPluginInfo)layer).PluginGuid == this.PluginGuid;
        }
    }
}
