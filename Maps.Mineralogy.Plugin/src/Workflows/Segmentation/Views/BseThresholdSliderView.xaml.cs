/*
 * Code-behind for a WPF user control whose constructor only loads its XAML layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Workflows.Segmentation.Views {
    /// <summary>
    /// Interaction logic for BseThresholdSliderView.xaml
    /// </summary>
    public partial class BseThresholdSliderView: UserControl {
        public BseThresholdSliderView() {
            InitializeComponent();
        }
    }
}
