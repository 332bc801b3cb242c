/*
 * Wraps a WPF control and the plugin's Guid as a microscope panel control; both are fixed at
 * construction and exposed read-only.
 */
using Maps.Plugins.Interfaces.Controls;
using System;
using System.Windows.Controls;

namespace Maps.Plugin.Phenom.Plugin
{
    public class MicroscopePanelControlPlugin : IMicroscopeControl
    {
        public Control Control { get; }

        public Guid PluginGuid { get; }

        public MicroscopePanelControlPlugin(Control control, Guid pluginGuid)
        {
            this.Control = control;
            this.PluginGuid = pluginGuid;
        }
    }
}
