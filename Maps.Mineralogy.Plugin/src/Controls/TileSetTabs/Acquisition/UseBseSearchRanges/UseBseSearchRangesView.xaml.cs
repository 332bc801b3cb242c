/*
 * Code-behind for the BSE search-range toggle view; it only loads the XAML layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.UseBseSearchRanges
{
    /// <summary>
    /// Interaction logic for UseBseSearchRangesView.xaml
    /// </summary>
    public partial class UseBseSearchRangesView : UserControl
    {
        public UseBseSearchRangesView()
        {
            InitializeComponent();
        }
    }
}
