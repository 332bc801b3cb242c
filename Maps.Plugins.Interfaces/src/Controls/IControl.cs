/*
 * Plugin descriptor that also supplies a WPF control for the host to display.
 */
using System.Windows.Controls;

namespace Maps.Plugins.Interfaces.Controls
{
    public interface IControl : IPluginDescriptor
    {
        Control Control { get; }
    }
}
