/*
 * Code-behind for a Menu-based context menu view whose constructor only loads the content defined
 * in its XAML.
 */
using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Controls.ContextMenus
{
    /// <summary>
    /// Interaction logic for AddMineralogyFiducialContextMenuView.xaml
    /// </summary>
    public partial class AddMineralogyFiducialContextMenuView : Menu
    {
        public AddMineralogyFiducialContextMenuView()
        {
            InitializeComponent();
        }
    }
}
