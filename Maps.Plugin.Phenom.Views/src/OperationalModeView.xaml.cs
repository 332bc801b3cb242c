/*
 * UserControl whose constructor only builds its XAML-defined content via InitializeComponent.
 */
using System.Windows.Controls;

namespace Maps.Plugin.Phenom.Views
{
    public partial class OperationalModeView : UserControl
    {
        public OperationalModeView()
        {
            InitializeComponent();
        }
    }
}
