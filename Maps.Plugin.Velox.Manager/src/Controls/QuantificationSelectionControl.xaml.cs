/*
 * Code-behind for the quantification selection control; all it does is load its XAML-defined
 * content through InitializeComponent.
 */
using System.Windows.Controls;

namespace Maps.Plugin.Velox.Manager.Controls
{
    /// <summary>
    /// Interaction logic for QuantificationSelectionControl.xaml
    /// </summary>
    public partial class QuantificationSelectionControl : UserControl
    {
        public QuantificationSelectionControl()
        {
            InitializeComponent();
        }
    }
}
