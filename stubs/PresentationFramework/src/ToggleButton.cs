// Stands in for WPF's PresentationFramework (see Controls.cs): the toggle button that a plug-in
// toolbar names in its fields.
namespace System.Windows.Controls.Primitives
{
    public class ButtonBase : ContentControl
    {
    }

    public class ToggleButton : ButtonBase
    {
        public bool? IsChecked { get; set; }
    }
}
