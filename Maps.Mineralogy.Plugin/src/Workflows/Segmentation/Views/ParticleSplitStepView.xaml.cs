/*
 * Code-behind for the particle split step's WPF user control; the constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Workflows.Segmentation.Views {
    /// <summary>
    /// Interaction logic for ParticleSplitStepView.xaml
    /// </summary>
    public partial class ParticleSplitStepView: UserControl {
        public ParticleSplitStepView() {
            InitializeComponent();
        }
    }
}
