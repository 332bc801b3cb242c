using System.Windows.Controls;

namespace Maps.Plugin.ChemiSem.Views.AnalyticsPopUp
{
    /// <summary>
    /// Interaction logic for EdsCountsView.xaml
    /// </summary>
    public partial class EdsCountsView : UserControl
    {
        /// <summary>
        /// Builds the EDS counts view from its XAML.
        /// </summary>
        public EdsCountsView()
        {
            InitializeComponent();
        }
    }
}
