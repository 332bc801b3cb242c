using System.Windows.Controls;

namespace Maps.Plugins.Views
{
    /// <summary>
    /// Base of the plug-ins' user controls.
    /// </summary>
    public class UserControlBase : UserControl
    {
    }
}
