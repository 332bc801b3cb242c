/*
 * WPF user control whose code-behind only loads the layout declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace MapsPlugin.XPS.Views
{
    /// <summary>
    /// Interaction logic for XpsSettingsView.xaml
    /// </summary>
    public partial class XpsSettingsView : UserControl
    {
        public XpsSettingsView()
        {
            // Without this call the XAML-declared controls are never created.
            this.InitializeComponent();
        }
    }
}
