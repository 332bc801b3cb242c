/*
 * Code-behind for the tile set EDS processing parameters control; its constructor only loads the
 * content declared in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Maps.Plugin.ChemiSem.Views
{
    /// <summary>
    /// Interaction logic for TileSetEdsProcessingParametersControl.xaml
    /// </summary>
    public partial class TileSetEdsProcessingParametersControl
    {
        public TileSetEdsProcessingParametersControl()
        {
            InitializeComponent();
        }
    }
}
