using System.Windows.Controls;

namespace Plugin.Cryo.Views
{
    /// <summary>
    /// Interaction logic for ToolbarControl.xaml
    /// </summary>
    public partial class ToolbarControl : UserControl
    {
        /// <summary>
        /// Loads the toolbar layout defined in ToolbarControl.xaml.
        /// </summary>
        public ToolbarControl()
        {
            InitializeComponent();
        }
    }
}
