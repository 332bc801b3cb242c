using System.Windows.Controls;

namespace Maps.Plugins.Views
{
    /// <summary>
    /// Base of the plug-ins' toolbars.
    /// </summary>
    public class WorkaroundToolBar : ToolBar
    {
    }
}
