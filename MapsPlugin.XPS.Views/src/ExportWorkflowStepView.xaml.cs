/*
 * Code-behind for a view that forwards a double-click on its list box to its
 * ExportWorkflowStepViewModel data context as a CenterOnSelection call.
 */
namespace MapsPlugin.XPS.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using MapsPlugin.XPS.ViewModels;

    /// <summary>
    /// Interaction logic for ExportWorkflowStepView.xaml
    /// </summary>
    public partial class ExportWorkflowStepView : UserControl
    {
        public ExportWorkflowStepView()
        {
            InitializeComponent();
        }

        private void ListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // If the data context is of any other type, or absent, the double-click does nothing.
            var viewmodel = DataContext as ExportWorkflowStepViewModel;
            viewmodel?.CenterOnSelection();
        }
    }
}
