/*
 * Code-behind for the segmentation settings view; the constructor only loads the XAML-defined
 * content through InitializeComponent.
 */
using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.SegmentationSettings
{
    /// <summary>
    /// Interaction logic for SegmentationSettingsView.xaml
    /// </summary>
    public partial class SegmentationSettingsView : UserControl
    {
        public SegmentationSettingsView()
        {
            InitializeComponent();
        }
    }
}
