/*
 * Simple holder for a toolbar WPF control and its plugin Guid; both can be set after construction.
 */
using Maps.Plugins.Interfaces.Controls;
using System;
using System.Windows.Controls;

namespace Maps.Plugin.Phenom.Plugin
{
    public class ToolbarControlPlugin : IToolbarControl
    {
        public Control Control { get; set; }
        public Guid PluginGuid { get; set; }
    }
}
