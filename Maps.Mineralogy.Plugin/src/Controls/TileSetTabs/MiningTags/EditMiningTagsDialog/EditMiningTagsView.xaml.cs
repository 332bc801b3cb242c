/*
 * Code-behind for the mining tag editing dialog view. The constructor only calls
 * InitializeComponent to load the XAML layout.
 */
using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.MiningTags.EditMiningTagsDialog
{
    /// <summary>
    /// Interaction logic for EditMiningTagsView.xaml
    /// </summary>
    public partial class EditMiningTagsView : UserControl
    {
        public EditMiningTagsView()
        {
            InitializeComponent();
        }
    }
}
