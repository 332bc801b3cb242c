/*
 * Code-behind for the terminate-filter-particles view; it only loads the XAML layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.TerminateFilterParticles
{
    /// <summary>
    /// Interaction logic for TerminateFilterParticlesView.xaml
    /// </summary>
    public partial class TerminateFilterParticlesView : UserControl
    {
        public TerminateFilterParticlesView()
        {
            InitializeComponent();
        }
    }
}
