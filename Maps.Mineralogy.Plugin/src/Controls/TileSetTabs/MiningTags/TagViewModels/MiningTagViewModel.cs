/*
 * Generic base for one mining tag bound to the selected tile layer's mineralogy parameters. Reads
 * and writes go through the subclass's Getter and Setter, but only while parameters exist; each
 * write is validated, then stored, then the suggestion list is refreshed. Each instance follows
 * selection changes and suggestion initialization on its own until disposed.
 */
using System;
using System.Collections.ObjectModel;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.ViewModels;
using System.ComponentModel.DataAnnotations;


namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.MiningTags.TagViewModels {

    public abstract class MiningTagViewModel<T> : MiningTagViewModelBase {
        
        /// <summary>
        /// Null whenever the selected layer is not a tile layer; TagValue guards every Getter and
        /// Setter call against that.
        /// </summary>
        protected IMineralogyTileSetParameters CurrentMineralogyTileSetParameters;
        private readonly ISelectionService selectionService;
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;
        private readonly IMineralogyMiningTagValidation tagValidation;
        protected readonly IMiningTagSuggestionService MiningTagSuggestionService;
        protected MiningTag Tag;

        protected abstract void Setter(T newValue);
        protected abstract T Getter();

        /// <summary>
        /// Example: with no tile layer selected, reading returns default(T) and an assignment is
        /// silently dropped without validation or notification.
        /// </summary>
        public T TagValue {
            get {
                if (CurrentMineralogyTileSetParameters == null) {
                    return default(T);
                }
                return Getter();
            }
            set {
                if (CurrentMineralogyTileSetParameters == null) {
                    return;
                }
                // Validation runs before Setter, so a rejected value throws ValidationException
                // carrying the validation message and leaves the stored value, the suggestions and
                // the notifications untouched.
                ValidateNewValue(value);
                Setter(value);
                // Refreshed after storing, since suggestions are requested with the new TagValue.
                UpdateSuggestions();
                OnPropertyChanged("TagValue");
            }
        }

        public ObservableCollection<string> Suggestions { get; set; }


        protected MiningTagViewModel(MiningTag tag, ISelectionService selectionService,
            IMineralogyLayerDataService mineralogyLayerDataService,
            IMiningTagSuggestionService miningTagSuggestionService,
            IMineralogyMiningTagValidation tagValidation) {
            this.selectionService = selectionService;
            this.mineralogyLayerDataService = mineralogyLayerDataService;
            MiningTagSuggestionService = miningTagSuggestionService;
            this.tagValidation = tagValidation;
            Tag = tag;
            // UpdateParameters must come first because UpdateSuggestions reads TagValue, which
            // depends on the parameters.
            UpdateParameters();
            UpdateSuggestions();
            miningTagSuggestionService.SuggestionsInitialized += MiningTagSuggestionService_SuggestionsInitialized;
            this.selectionService.CurrentLayerChanged += SelectionService_CurrentLayerChanged;
        }

        private void SelectionService_CurrentLayerChanged(object sender, EventArgs e) {
            UpdateParameters();
            UpdateSuggestions();
            OnPropertyChanged("TagValue");
        }

        private void UpdateParameters() {
            ITileLayer tileSet = selectionService.CurrentLayer as ITileLayer;

            if (tileSet != null) 
            {
                CurrentMineralogyTileSetParameters = mineralogyLayerDataService.GetOrCreateParameters(tileSet);
            } else {
                CurrentMineralogyTileSetParameters = null;
            }
        }
        
        public override void SaveTagAsSuggestion() {
            MiningTagSuggestionService.AddTagSuggestion(Tag, TagValue?.ToString());
        }

        protected virtual void UpdateSuggestions() {
            // Replaces the whole collection instead of editing it, so the Suggestions notification
            // is what makes bindings pick up the new list.
            Suggestions = new ObservableCollection<string>(MiningTagSuggestionService.GetTagSuggestion(Tag,TagValue?.ToString()));
            OnPropertyChanged("Suggestions");
        }

        private bool ValidateNewValue(T newValue) {
            string message;

            // In the TagValue setter path parameters always exist, so AddTagToValidationErrors
            // returns without throwing.
            if (!tagValidation.Validate(Tag, newValue, out message)) {
                AddTagToValidationErrors();
                throw new ValidationException(message);
            }

            return true;
        }

        private void AddTagToValidationErrors() {
            if (CurrentMineralogyTileSetParameters == null) {
                throw new InvalidOperationException("Trying to set validation errors, " +
                    "but missing root parameter object to assign validation errors to");
            }
        }

        private void MiningTagSuggestionService_SuggestionsInitialized(object sender, EventArgs e) {
            UpdateSuggestions();
        }

        /// <summary>
        /// Both services hold handlers to this instance, so unhooking them is what stops a disposed
        /// tag view model from reacting to later events.
        /// </summary>
        protected override void OnDispose(bool disposing) {
            if (disposing) {
                MiningTagSuggestionService.SuggestionsInitialized -= MiningTagSuggestionService_SuggestionsInitialized;
                selectionService.CurrentLayerChanged -= SelectionService_CurrentLayerChanged;
            }

            base.OnDispose(disposing);
        }
    }
}
