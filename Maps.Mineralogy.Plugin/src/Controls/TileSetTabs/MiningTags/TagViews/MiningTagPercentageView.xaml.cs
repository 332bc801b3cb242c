/*
 * Code-behind for a tag editor whose DataContext is a MiningTagViewModelBase; losing focus or
 * pressing Enter in the combo box saves the current value as a suggestion.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TagViewModel = Maps.Mineralogy.Plugin.Controls.TileSetTabs.MiningTags.TagViewModels.MiningTagViewModelBase;


namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.MiningTags.TagViews {

    public partial class MiningTagPercentageView : UserControl {
        
        public MiningTagPercentageView() {
            InitializeComponent();
        }

        /// <summary>
        /// Null when DataContext is not a MiningTagViewModelBase, so the handlers need that
        /// DataContext.
        /// </summary>
        private TagViewModel ViewModel => DataContext as TagViewModel;

	    private void UserControl_LostFocus(object sender, RoutedEventArgs e) {
            ViewModel.SaveTagAsSuggestion();
        }

        private void ComboBox_KeyUp(object sender, KeyEventArgs e) {
            if (e.Key == Key.Enter || e.Key == Key.Return) {
                ViewModel.SaveTagAsSuggestion();
            }
        }
    }
}
