/*
 * Code-behind for the tile set EDS acquisition parameters control; its constructor only loads the
 * content declared in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Maps.Plugin.ChemiSem.Views
{
    /// <summary>
    /// Interaction logic for TileSetEdsAcquisitionParametersControl.xaml
    /// </summary>
    public partial class TileSetEdsAcquisitionParametersControl
    {
        public TileSetEdsAcquisitionParametersControl()
        {
            InitializeComponent();
        }
    }
} 
