/*
 * Code-behind for the perform-EDS-acquisition view; the constructor only loads the XAML-defined
 * content through InitializeComponent.
 */
using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.PerformEdsAcquisition
{
    /// <summary>
    /// Interaction logic for PerformEdsAcquisitionView.xaml
    /// </summary>
    public partial class PerformEdsAcquisitionView : UserControl
    {
        public PerformEdsAcquisitionView()
        {
            InitializeComponent();
        }
    }
}
