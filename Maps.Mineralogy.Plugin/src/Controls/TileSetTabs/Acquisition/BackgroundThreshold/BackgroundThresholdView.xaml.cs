/*
 * Code-behind for the background threshold view; the constructor only loads its XAML content
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.BackgroundThreshold
{
   /// <summary>
   ///    Interaction logic for BackgroundThresholdView.xaml
   /// </summary>
   public partial class BackgroundThresholdView : UserControl
   {
      public BackgroundThresholdView()
      {
         InitializeComponent();
      }
   }
}
