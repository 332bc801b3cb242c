// Stands in for WPF's PresentationFramework, which Mono does not have: the element, control and
// window classes the plug-ins' views derive from or name in their fields, so that a plug-in can
// make its views and hand them to the host where nothing is drawn. A view keeps its data context;
// loading its markup does nothing, as there is no visual tree to build.
using System;

namespace System.Windows
{
    public static class Application
    {
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            NamedElements.Create(component);
        }
    }

    public class FrameworkElement : DependencyObject
    {
        public object DataContext { get; set; }
    }

    public class Window : System.Windows.Controls.ContentControl
    {
        public WindowStartupLocation WindowStartupLocation { get; set; }

        public bool ShowInTaskbar { get; set; } = true;
    }

    public enum WindowStartupLocation
    {
        Manual,
        CenterScreen,
        CenterOwner
    }

    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right,
        Stretch
    }
}

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
    }

    public class ContentControl : Control
    {
        public object Content { get; set; }
    }

    public class UserControl : ContentControl
    {
    }

    public class Decorator : FrameworkElement
    {
    }

    public class Border : Decorator
    {
    }

    public class Image : FrameworkElement
    {
    }

    public class ItemsControl : Control
    {
    }

    public class Menu : ItemsControl
    {
    }

    public class MenuItem : ItemsControl
    {
    }

    public class Separator : Control
    {
    }

    public class ListBox : ItemsControl
    {
    }

    public class DataGrid : ItemsControl
    {
    }

    public class ScrollViewer : ContentControl
    {
    }
}
