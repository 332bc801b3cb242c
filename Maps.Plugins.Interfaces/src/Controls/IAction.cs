/*
 * Describes a user command as a WPF ICommand with a display name, a tooltip and a unique name.
 */
using System.Windows.Input;

namespace Maps.Plugins.Interfaces.Controls
{
    public interface IAction
    {
        string ActionName { get; }

        ICommand Action { get; }

        string ToolTip { get; }

        string UniqueName { get; }
    }
}
