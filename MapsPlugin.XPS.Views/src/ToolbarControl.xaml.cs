/*
 * Code-behind for a plain UserControl that only loads its XAML-defined content when constructed.
 */
namespace MapsPlugin.XPS.Views
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for ToolbarControl.xaml
    /// </summary>
    public partial class ToolbarControl : UserControl
    {
        public ToolbarControl()
        {
            InitializeComponent();
        }
    }
}
