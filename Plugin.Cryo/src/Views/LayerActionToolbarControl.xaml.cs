/*
 * Code-behind for a toolbar built on WorkaroundToolBar. Its content and bindings come from XAML,
 * which InitializeComponent loads.
 */
using System.Windows.Controls;
using Maps.Plugins.Views;

namespace Plugin.Cryo.Views
{
    /// <summary>
    /// Interaction logic for LayerActionToolbarControl.xaml
    /// </summary>
    public partial class LayerActionToolbarControl : WorkaroundToolBar
    {
        public LayerActionToolbarControl()
        {
            InitializeComponent();
        }
    }
}
