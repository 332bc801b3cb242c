using System.Windows.Controls;

namespace Maps.Plugin.Phenom.Views
{
    /// <summary>
    /// Interaction logic for EdsTemplateView.xaml
    /// </summary>
    public partial class EdsTemplateView : UserControl
    {
        public EdsTemplateView()
        {
            // Creates the perform-EDS choice control declared in the XAML.
            InitializeComponent();
        }
    }
}
