namespace MapsPlugin.XPS.Views
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using UnifiedUI.Controls;
    using WpfTranslationLibrary;

    /// <summary>
    /// Interaction logic for PeakTableWindow.xaml
    /// </summary>
    public partial class PeakTableWindow : TranslationModal
    {
        public PeakTableWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles AutoGeneratingColumn event. Allows underscore characters to be printed properly in cells.
        /// <see cref="https://stackoverflow.com/questions/9497412/make-an-underscore-show-up-in-wpf-binding"/>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UUIDataGrid_AutoGeneratingColumn(object sender, System.Windows.Controls.DataGridAutoGeneratingColumnEventArgs e)
        {
            // A caret, the escape character in WPF binding paths, goes before every header
            // character inside square brackets, so the header becomes a literal indexer key;
            // "Peak_1" becomes "[^P^e^a^k^_^1]". The builder capacity of twice the length plus two
            // fits that string exactly. The cast requires the generated header to be a string.
            String name = (String)e.Column.Header;
            StringBuilder pattern = new StringBuilder(name.Length * 2 + 2);
            pattern.Append('[');
            foreach (char c in name)
            {
                pattern.Append('^');
                pattern.Append(c);
            }
            pattern.Append(']');

            e.Column = new DataGridTextColumn
            {
                Binding = new System.Windows.Data.Binding(pattern.ToString()),
                Header = e.Column.Header
            };
        }
    }
}
