/*
 * One selectable suggestion entry; setting Selected always raises both PropertyChanged and
 * SelectedChanged, even if the value is unchanged.
 */
using System;
using Maps.Plugins.ViewModels;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.MiningTags {
   
    public class MiningTagSuggestionViewModel : ViewModelBase {

        private bool selected;

        /// <summary>
        /// A plain auto-property; changing it raises no notification.
        /// </summary>
        public string TagSuggestion { get; set; }
        
        public event EventHandler SelectedChanged;

        public bool Selected {
            get => selected;
            set {
                selected = value;
                OnPropertyChanged("Selected");
                SelectedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

    }
}
