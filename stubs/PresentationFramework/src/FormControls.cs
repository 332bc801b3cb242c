// Stands in for WPF's PresentationFramework (see Controls.cs): the form controls and panels the
// Phenom views name in their fields (buttons, check and radio boxes, combo and text boxes, labels,
// password box, grids and group boxes), and the selection change the connect view handles.
using System.Collections;

namespace System.Windows.Controls
{
    public class Button : Primitives.ButtonBase
    {
    }

    public class CheckBox : Primitives.ToggleButton
    {
    }

    public class RadioButton : Primitives.ToggleButton
    {
    }

    public class ComboBox : ItemsControl
    {
        public object SelectedItem { get; set; }
    }

    public class Label : ContentControl
    {
    }

    public class TextBox : Control
    {
        public string Text { get; set; }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class PasswordBox : Control
    {
        public string Password { get; set; }
    }

    public class Panel : FrameworkElement
    {
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class GroupBox : ContentControl
    {
        public object Header { get; set; }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        public IList AddedItems { get; } = new ArrayList();

        public IList RemovedItems { get; } = new ArrayList();
    }
}
