/*
 * Code-behind for the save settings step's WPF user control; the constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Workflows.Segmentation.Views {
    /// <summary>
    /// Interaction logic for SaveSettingsStepView.xaml
    /// </summary>
    public partial class SaveSettingsStepView: UserControl {
        public SaveSettingsStepView() {
            InitializeComponent();
        }
    }
}
