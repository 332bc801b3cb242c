using System.Windows.Controls;

namespace Maps.Plugin.Phenom.Views
{
    /// <summary>
    /// Interaction logic for EdsSetupTabControl.xaml
    /// </summary>
    public partial class EdsSetupTabControl : UserControl
    {
        public EdsSetupTabControl()
        {
            // Creates the perform-EDS choice control declared in the XAML.
            InitializeComponent();
        }
    }
}
