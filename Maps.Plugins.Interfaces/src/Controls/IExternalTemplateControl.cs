/*
 * Links one plugin's Guid to the Guid of another, associated plugin.
 */
using System;

namespace Maps.Plugins.Interfaces.Controls
{
    public interface IExternalTemplateControl
    {
        Guid PluginGuid { get; }

        Guid AsociatedPluginGuid { get; }
    }
}
