/*
 * Code-behind for the minimum grain size view; it only loads the layout defined in XAML.
 */
using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.MinimumGrainSize
{
    /// <summary>
    /// Interaction logic for MinimumGrainSizeView.xaml
    /// </summary>
    public partial class MinimumGrainSizeView : UserControl
    {
        public MinimumGrainSizeView()
        {
            InitializeComponent();
        }
    }
}
