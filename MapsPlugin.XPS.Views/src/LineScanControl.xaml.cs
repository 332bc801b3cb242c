/*
 * Code-behind for a control derived from UserControlBase rather than UserControl; its only logic
 * is loading the XAML-defined content in the constructor.
 */
namespace MapsPlugin.XPS.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using MapsPlugin.XPS.Manager;
    using Maps.Plugins.Interfaces.Services;
    using Maps.Common.Services;
    using Maps.Plugins.Views;

    /// <summary>
    /// Interaction logic for LineScanControl.xaml
    /// </summary>
    public partial class LineScanControl : UserControlBase
    {
        public LineScanControl()
        {
            InitializeComponent();
        }
    }
}
