/*
 * Code-behind for the mining tags tab view; it only loads its XAML-defined content.
 */
using System.Windows.Controls;


namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.MiningTags {

    public partial class MineralogyTileSetMiningTagsView : UserControl
 {

  public MineralogyTileSetMiningTagsView() {
   this.InitializeComponent();
  }
 }
}
