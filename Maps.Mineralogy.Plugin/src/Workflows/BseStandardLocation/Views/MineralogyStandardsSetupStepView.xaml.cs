using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Workflows.BseStandardLocation.Views
{
    /// <summary>The view of the standards setup step.</summary>
    public partial class MineralogyStandardsSetupStepView : UserControl
    {
        /// <summary>Initializes a new instance of the <see cref="MineralogyStandardsSetupStepView" /> class.</summary>
        public MineralogyStandardsSetupStepView()
        {
            // Bindings use the DataContext set by the host. The combo boxes reach it through this
            // control's element name.
            this.InitializeComponent();
        }
    }
}
