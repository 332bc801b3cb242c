/*
 * Code-behind for the acquisition settings user control. Its only logic is the constructor's
 * InitializeComponent call, which loads the layout defined in the matching XAML.
 */
using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition
{
    /// <summary>
    /// Interaction logic for MineralogyTileSetAcquisitionSettingsView.xaml
    /// </summary>
    public partial class MineralogyTileSetAcquisitionSettingsView : UserControl
    {
        public MineralogyTileSetAcquisitionSettingsView()
        {
            InitializeComponent();
        }
    }
}
