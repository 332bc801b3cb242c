/*
 * Code-behind for the acquisition mode view; the constructor only loads the view's XAML content
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.AcquisitionMode
{
   /// <summary>
   ///    Interaction logic for AcquisitionModeView.xaml
   /// </summary>
   public partial class AcquisitionModeView : UserControl
   {
      public AcquisitionModeView()
      {
         InitializeComponent();
      }
   }
}
