/*
 * Code-behind for the threshold step's WPF user control; its constructor only loads the XAML
 * layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Workflows.Segmentation.Views {
    /// <summary>
    /// Interaction logic for BseThresholdStepView.xaml
    /// </summary>
    public partial class BseThresholdStepView: UserControl {
        public BseThresholdStepView() {
            InitializeComponent();
        }
    }
}
