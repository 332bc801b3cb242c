/*
 * Plugin descriptor that supplies a menu control and the menu path string where it belongs.
 */
using System.Windows.Controls;

namespace Maps.Plugins.Interfaces.Controls
{
    public interface IMenuItem : IPluginDescriptor
    {
        string MenuItemPath { get; }

        Control MenuControl { get; }
    }
}
