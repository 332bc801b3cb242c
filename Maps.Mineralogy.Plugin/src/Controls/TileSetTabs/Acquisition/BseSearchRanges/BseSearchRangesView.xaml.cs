
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Windows.Input;
using UnifiedUI.Controls;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.BseSearchRanges
{
    /// <summary>
    /// Interaction logic for BseSearchRangesView.xaml
    /// </summary>
    public partial class BseSearchRangesView : UserControl
    {
        public BseSearchRangesView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Handles preview text input.
        /// </summary>
        /// <param name="sender">Event source sender.</param>
        /// <param name="e">Event arguments.</param>
        private void SpinBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Rejects any typed text containing a non-digit, so signs, decimal points and
            // separators cannot be entered by typing.
            var regex = new Regex("[^0-9]+");
            e.Handled = regex.IsMatch(e.Text);
        }

        /// <summary>
        /// Handles preview key down event.
        /// </summary>
        /// <param name="sender">Event source sender.</param>
        /// <param name="e">Key event arguments.</param>
        private void SpinBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space is swallowed because the digit filter does not see it as text input.
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }
            if (e.Key == Key.Return)
            {
                // Enter is blocked while the box is empty, so an empty entry is never committed.
                if (e.OriginalSource is TextBox textbox && string.IsNullOrEmpty(textbox.Text))
                {
                    e.Handled = true;
                }
            }
        }
    }
}
