using System.Windows.Controls;

namespace Maps.Plugin.Phenom.Views
{
    /// <summary>
    /// Interaction logic for PhenomStateView.xaml
    /// </summary>
    public partial class PhenomStateView : UserControl
    {
        public PhenomStateView()
        {
            // Loads the state image layout from the XAML.
            InitializeComponent();
        }
    }
}
