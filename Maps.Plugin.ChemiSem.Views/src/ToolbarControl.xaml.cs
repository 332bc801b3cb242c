/*
 * Code-behind for the ChemiSem toolbar; its constructor only loads the toolbar content declared in
 * XAML.
 */
using System.Windows;
using System.Windows.Controls;
using Maps.Plugins.Views;

namespace Maps.Plugin.ChemiSem.Views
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
