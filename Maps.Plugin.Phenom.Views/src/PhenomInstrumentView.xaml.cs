/*
 * Plain UserControl whose constructor only loads its XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace Maps.Plugin.Phenom.Views
{
    public partial class PhenomInstrumentView : UserControl
    {
        public PhenomInstrumentView()
        {
            InitializeComponent();
        }
    }
}
