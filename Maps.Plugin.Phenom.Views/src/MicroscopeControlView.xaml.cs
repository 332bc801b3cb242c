/*
 * Plain UserControl code-behind: the constructor calls InitializeComponent to build the layout
 * from XAML, and nothing else runs here.
 */
using System.Windows.Controls;

namespace Maps.Plugin.Phenom.Views
{
    /// <summary>
    /// Interaktionslogik für MicroscopeControlView.xaml
    /// </summary>
    public partial class MicroscopeControlView : UserControl
    {
        public MicroscopeControlView()
        {
            InitializeComponent();
        }
    }

}
