/*
 * WPF Menu subclass whose constructor only loads the items declared in its XAML markup, adding no
 * logic of its own.
 */
using System.Windows.Controls;

namespace Maps.Plugin.Phenom.Views
{
    /// <summary>
    /// Interaction logic for LayerTreeTileLayerContextMenu.xaml
    /// </summary>
    public partial class LayerTreeTileLayerContextMenu : Menu
    {
        public LayerTreeTileLayerContextMenu()
        {
            InitializeComponent();
        }
    }
}
