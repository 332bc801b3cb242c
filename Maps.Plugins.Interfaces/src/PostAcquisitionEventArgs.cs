/*
 * Event payload carrying a name and a plugin Guid, both get-only and set by the constructor.
 */
using System;

namespace Maps.Plugins.Interfaces
{
    public class PostAcquisitionEventArgs : EventArgs
    {
        public PostAcquisitionEventArgs(string name, Guid pluginGuid)
        {
            Name = name;
            PluginGuid = pluginGuid;
        }

        public string Name { get; }
        public Guid PluginGuid { get; }
    }
}
