/*
 * Loads the tile set auto functions view from its XAML markup in the constructor; no further logic
 * runs here.
 */
using System.Windows;
using System.Windows.Controls;
using Maps.Plugins.Views;

namespace Maps.Plugin.Phenom.Views
{
    /// <summary>
    /// Interaction logic for TileSetAutoFunctionsView.xaml
    /// </summary>
    public partial class TileSetAutoFunctionsView : UserControlBase
    {
        public TileSetAutoFunctionsView()
        {
            InitializeComponent();
        }
    }
}
