/*
 * Offers a headed edit control for annotation layers. The host can ask where it wants to sit in
 * the UI and which layers it serves, and it serves only layers whose plugin GUID matches its own.
 */
using System;
using System.Windows.Controls;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;

namespace Plugin.Cryo
{
    public class SiteControlPlugin : IAnnotationLayerEditControl
    {
        public SiteControlPlugin(string header, Control control, Guid pluginGuid,int requestedPosition)
        {
            Header = header;
            Control = control;
            PluginGuid = pluginGuid;
            RequestedPositionInUi = requestedPosition;
        }

        /// <summary>
        /// Matching is by GUID alone, so every layer created under this plugin is served whatever
        /// its type. A null item throws.
        /// </summary>
        public bool CanServe(IAnnotationLayer item)
        {
            return item.PluginGuid == PluginGuid;
        }

        public Guid PluginGuid { get; private set; }
        public Control Control { get; private set; }
        public string Header { get; private set; }
        public int RequestedPositionInUi { get; private set; }
    }
}
