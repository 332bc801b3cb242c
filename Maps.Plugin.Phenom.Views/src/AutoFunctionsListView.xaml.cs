using System.Windows.Controls;
using System.Windows.Input;


namespace Maps.Plugin.Phenom.Views
{
    /// <summary>
    /// Interaktionslogik für AutoFunctionsListView.xaml
    /// </summary>
    public partial class AutoFunctionsListView : Plugins.Views.UserControlBase
    {
        /// <summary>
        /// Each list row holds a ComboBox wired to the two preview handlers below.
        /// </summary>
        public AutoFunctionsListView()
        {
            InitializeComponent();
        }

        // Is required to prevent accidental event changes, e.g. when scrolling up/down the list.
        private void ComboBox_PreviewKeyDown(object sender, KeyEventArgs e)
        { 
            // Arrow keys pass to the ComboBox only while its drop-down is open; when closed they
            // are swallowed so the selection is not changed.
            e.Handled = !((ComboBox)sender).IsDropDownOpen
                && (e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Left || e.Key == Key.Right);
        }

        // Is required to prevent accidental event changes, e.g. when scrolling up/down the list.
        private void ComboBox_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Closed combo boxes swallow the wheel, so scrolling the list never changes a row's
            // selected value.
            e.Handled = !((ComboBox)sender).IsDropDownOpen;
        }
    }
}
