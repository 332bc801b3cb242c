/*
 * Code-behind for the tile set EDS tab control; the constructor only loads its XAML-declared
 * content.
 */
using System.Windows;
using System.Windows.Controls;

namespace Maps.Plugin.ChemiSem.Views
{
    /// <summary>
    /// Interaction logic for TileSetEdsTabControl.xaml
    /// </summary>
    public partial class TileSetEdsTabControl
    {
        public TileSetEdsTabControl()
        {
            InitializeComponent();
        }
    }
}
