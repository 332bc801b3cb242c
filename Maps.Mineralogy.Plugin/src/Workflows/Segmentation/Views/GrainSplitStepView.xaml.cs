/*
 * Code-behind for a WPF user control whose constructor only builds its XAML-defined layout.
 */
using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Workflows.Segmentation.Views {
    /// <summary>
    /// Interaction logic for GrainSplitStepView.xaml
    /// </summary>
    public partial class GrainSplitStepView: UserControl {
        public GrainSplitStepView() {
            InitializeComponent();
        }
    }
}
