/*
 * Code-behind for the tile context menu; it only loads its XAML.
 */
using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Controls.ContextMenus
{
	public partial class TileContextMenuView : Menu
	{
		public TileContextMenuView()
		{
			InitializeComponent();
		}
	}
}
