// Stands in for WPF's PresentationFramework, which Mono does not have: the orientation that view
// models in Maps.Plugins.ViewModels hold, so that the library loads beside a plug-in.
namespace System.Windows.Controls
{
    public enum Orientation
    {
        Horizontal,
        Vertical
    }
}
