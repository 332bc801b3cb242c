/*
 * Code-behind for the process-edge-particles view; the constructor only loads the XAML-defined
 * content through InitializeComponent.
 */
using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.ProcessEdgeParticles
{
    /// <summary>
    /// Interaction logic for ProcessEdgeParticlesView.xaml
    /// </summary>
    public partial class ProcessEdgeParticlesView : UserControl
    {
        public ProcessEdgeParticlesView()
        {
            InitializeComponent();
        }
    }
}
