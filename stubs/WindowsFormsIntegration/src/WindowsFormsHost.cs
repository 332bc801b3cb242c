// Stands in for WPF's WindowsFormsIntegration, which Mono does not have: the element that holds a
// WinForms control inside a WPF view, so that views holding one can be made where nothing is drawn.
namespace System.Windows.Forms.Integration
{
    public class WindowsFormsHost : FrameworkElement
    {
        public Control Child { get; set; }
    }
}
