// Stands in for WPF's PresentationFramework, which Mono does not have: the toolbar that plug-in
// toolbars derive from.
namespace System.Windows.Controls
{
    public class ToolBar : ItemsControl
    {
    }
}
