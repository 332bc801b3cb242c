/*
 * Loads the tile set focus options markup in the constructor and adds no logic beyond the
 * UserControlBase it extends.
 */
using System.Windows;
using System.Windows.Controls;
using Maps.Plugins.Commands;
using Maps.Plugins.Views;

namespace Maps.Plugin.Phenom.Views
{
    /// <summary>
    /// Interaction logic for TileSetFocusOptionsControl.xaml
    /// </summary>
    public partial class TileSetFocusOptionsControl : UserControlBase
    {
        public TileSetFocusOptionsControl()
        {
            this.InitializeComponent();
        }
    }
}
