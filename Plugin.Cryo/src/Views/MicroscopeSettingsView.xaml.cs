using System.Windows.Controls;

namespace Plugin.Cryo.Views
{
    /// <summary>
    /// Interaction logic for MicroscopeSettingsView.xaml
    /// </summary>
    public partial class MicroscopeSettingsView : UserControl
    {
        /// <summary>
        /// Loads the layout defined in MicroscopeSettingsView.xaml.
        /// </summary>
        public MicroscopeSettingsView()
        {
            this.InitializeComponent();
        }
    }
}
