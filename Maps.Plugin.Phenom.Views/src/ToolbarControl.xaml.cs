/*
 * A plain WPF UserControl rather than a UserControlBase; its constructor loads the toolbar markup
 * through InitializeComponent and does nothing more.
 */
using Maps.Plugin.Phenom.ViewModels;
using Maps.Plugin.Phenom.Views.Behaviors;
using Maps.Plugins.Commands;
using Maps.Plugins.Views;
using System.Windows;
using System.Windows.Controls;

namespace Maps.Plugin.Phenom.Views
{
    /// <summary>
    /// Interaction logic for ToolbarControl.xaml
    /// </summary>
    public partial class ToolbarControl : UserControl
    {
        public ToolbarControl()
        {
            InitializeComponent();
        }
    }
}
