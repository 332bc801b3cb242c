/*
 * Code-behind for the X-ray spacing view; it only loads the XAML layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.XRaySpacing
{
    /// <summary>
    /// Interaction logic for XRaySpacingView.xaml
    /// </summary>
    public partial class XRaySpacingView : UserControl
    {
        public XRaySpacingView()
        {
            InitializeComponent();
        }
    }
}
