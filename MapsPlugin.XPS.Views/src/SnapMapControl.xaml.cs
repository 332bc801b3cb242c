/*
 * Code-behind for a UserControlBase-derived control whose only logic is loading its XAML-defined
 * content in the constructor.
 */
namespace MapsPlugin.XPS.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using Maps.Plugins.Views;

    /// <summary>
    /// Interaction logic for SnapMapControl.xaml
    /// </summary>
    public partial class SnapMapControl : UserControlBase
    {
        public SnapMapControl()
        {
            InitializeComponent();
        }
    }
}
