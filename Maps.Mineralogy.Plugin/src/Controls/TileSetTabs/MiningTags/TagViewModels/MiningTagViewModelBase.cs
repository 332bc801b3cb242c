/*
 * Common base that lets tag views save any tag's value as a suggestion.
 */
using Maps.Plugins.ViewModels;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.MiningTags.TagViewModels {
    
    public abstract class MiningTagViewModelBase : ViewModelBase {

        public abstract void SaveTagAsSuggestion();
    }
}
