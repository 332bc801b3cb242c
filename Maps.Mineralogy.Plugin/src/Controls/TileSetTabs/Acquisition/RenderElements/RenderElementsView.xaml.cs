/*
 * Code-behind for the render-elements view; the constructor only loads the XAML-defined content
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.RenderElements
{
    /// <summary>
    /// Interaction logic for RenderElementsView.xaml
    /// </summary>
    public partial class RenderElementsView : UserControl
    {
        public RenderElementsView()
        {
            this.InitializeComponent();
        }
    }
}
