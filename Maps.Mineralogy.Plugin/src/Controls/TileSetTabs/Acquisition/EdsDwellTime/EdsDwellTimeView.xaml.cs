/*
 * Code-behind for the EDS dwell time view; it only loads the layout defined in XAML.
 */
using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.EdsDwellTime
{
    /// <summary>
    /// Interaction logic for EdsDwellTimeView.xaml
    /// </summary>
    public partial class EdsDwellTimeView : UserControl
    {
        public EdsDwellTimeView()
        {
            InitializeComponent();
        }
    }
}
