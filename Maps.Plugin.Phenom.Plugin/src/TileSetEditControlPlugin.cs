/*
 * Supplies the main edit control for tile layers that belong to a plugin. The caller chooses the
 * header text and the header image key; the UI position is fixed at 10.
 */
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;
using System;
using System.Windows.Controls;

namespace Maps.Plugin.Phenom.Plugin
{
    public class TileSetEditControlPlugin : ITileLayerMainEditControl
    {
        /// <summary>
        /// If the image key is omitted, it defaults to the basic tile-set image. The header has no
        /// default and is stored exactly as passed.
        /// </summary>
        public TileSetEditControlPlugin(Control control, Guid pluginGuid, string header, string headerImageResourceString = "tileset.basic.img")
        {
            this.Control = control;
            this.PluginGuid = pluginGuid;
            this.Header = header;
            this.HeaderImageResourceString = headerImageResourceString;
        }

        public Guid PluginGuid { get; }
        public Control Control { get; }
        public string Header { get; }
        public string HeaderImageResourceString { get; }
        public int RequestedPositionInUi => 10;

        /// <summary>
        /// Matches on the layer's plugin Guid; a layer that lacks ILayerPluginInfo makes the cast
        /// throw.
        /// </summary>
        public bool CanServe(ITileLayer layer)
        {
            return ((ILayerPluginInfo)layer).PluginGuid == this.PluginGuid;
        }
    }
}
