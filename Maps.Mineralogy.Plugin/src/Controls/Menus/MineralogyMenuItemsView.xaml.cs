/*
 * Code-behind for the mineralogy menu items view, a Menu whose constructor only loads the content
 * defined in its XAML.
 */
using System.Windows.Controls;
using Maps.Mineralogy.Plugin.Plugin;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;

namespace Maps.Mineralogy.Plugin.Controls.Menus
{
    /// <summary>
    /// Interaction logic for MineralogyMenuItemsView.xaml
    /// </summary>
    public partial class MineralogyMenuItemsView : Menu
    {
        public MineralogyMenuItemsView()
        {
            InitializeComponent();
        }
    }
}
