/*
 * Keeps the password box in step with the instrument combo box. When exactly one item is added and
 * it is a PhenomInstrument that the bound PhenomConnectViewModel reports as known, the box gets
 * fixed text; every other selection change clears it.
 */
using Maps.Plugin.Phenom.Manager;
using Maps.Plugin.Phenom.ViewModels;
using System.Windows.Controls;

namespace Maps.Plugin.Phenom.Views
{
    public partial class PhenomConnectView : UserControl
    {
        public PhenomConnectView()
        {
            InitializeComponent();
        }

        // If a known Phenom instrument is selected, fill in a placeholder password.
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count == 1 && (e.AddedItems[0] as PhenomInstrument) is PhenomInstrument t)
            {
                // The DataContext must be a PhenomConnectViewModel when this runs.
                if ((this.DataContext as PhenomConnectViewModel).IsKnownInstrument(t))
                {
                    passwordBox.Password = "~~~~~~~ :)";
                    return;
                }
            }

            // Reached for deselection, several added items, non-instrument items or unknown
            // instruments.
            passwordBox.Password = "";
        }
    }
}
