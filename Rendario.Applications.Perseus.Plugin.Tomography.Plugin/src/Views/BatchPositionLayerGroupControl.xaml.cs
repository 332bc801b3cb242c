/*
 * Code-behind of a WPF user control whose constructor only loads its XAML layout.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Views
{
    public partial class BatchPositionLayerGroupControl : UserControl
    {
        public BatchPositionLayerGroupControl()
        {
            InitializeComponent();
        }
    }
}
