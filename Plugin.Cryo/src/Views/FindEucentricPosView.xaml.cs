using System.Windows.Controls;

namespace Plugin.Cryo.Views
{
    /// <summary>
    /// Interaction logic for FindEucentricPosView.xaml
    /// </summary>
    public partial class FindEucentricPosView : UserControl
    {
        /// <summary>
        /// Loads the layout defined in FindEucentricPosView.xaml.
        /// </summary>
        public FindEucentricPosView()
        {
            InitializeComponent();
        }
    }
}
