/*
 * Backs the dialog that edits stored mining tag suggestions. At construction, the suggestions for
 * each of seven tags are loaded into a per-tag cache. Choosing a tag swaps the displayed list to
 * that tag's cached collection and clears every checkbox. Select-all and delete act only on the
 * displayed list, and delete writes its filtered list back into the cache. Save flattens the whole
 * cache into tag/suggestion pairs, hands them to the file handler and raises Closing, while
 * SetClosed detaches the check-change handlers attached during loading.
 */
using Rendario.Applications.Perseus.Base.Interfaces;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.MiningTags.EditMiningTagsDialog
{
    public class EditMiningTagsViewModel : ViewModelBase, IClosing
    {
        private readonly IMiningTagSuggestionService miningTagSuggestionService;
        private readonly IMiningTagSuggestionsFileHandler miningTagSuggestionsFileHandler;
        /// <summary>
        /// Holds one editable collection per available tag. The displayed list is taken from here,
        /// and deletions store their filtered list back here, so this dictionary, not the displayed
        /// list, is what SaveChanges writes.
        /// </summary>
        private readonly Dictionary<MiningTag, ObservableCollection<MiningTagSuggestionViewModel>> cacheMiningTagSuggestionsDict;
        public IMapsCommand SaveCommand { get; }

        public IMapsCommand SelectAllCommand { get; }

        public IMapsCommand DeleteSelectionsCommand { get; }

        /// <summary>
        /// True only when some but not all suggestions are checked. An empty list counts as all
        /// checked, so this reads false then.
        /// </summary>
        public bool IsAllCheckedIndeterminate => GetCheckValue() == -1;

        /// <summary>
        /// Delete is enabled unless every suggestion is unchecked. Because GetCheckValue reports an
        /// empty list as 1, delete stays enabled on an empty list.
        /// </summary>
        public bool CanExecuteDeleteSelections => GetCheckValue() != 0;

        /// <summary>
        /// Tri-state value for the select-all checkbox: true when all are checked, false when none
        /// are, and null when mixed. The empty-list guard comes first because GetCheckValue treats
        /// an empty list as all checked.
        /// </summary>
        public bool? IsAllChecked
        {
            get
            {
                if (MiningTagSuggestions.Count == 0)
                    return false;
                if (GetCheckValue() == 1)
                    return true;
                return GetCheckValue() == 0 ? false : new bool?();
            }
        }

        public IEnumerable<MiningTag> AvailableMiningTags { get; }

        private MiningTag miningTagSelected;
        public MiningTag MiningTagSelected
        {
            get => miningTagSelected;
            // Swaps in the cached list for the new tag and clears its checks, then refreshes the
            // select-all state and delete availability so the checkbox and button match the new
            // list.
            set
            {
                miningTagSelected = value;
                UpdateMiningTagSuggestions();
                UpdateSelectAllState();
                DeleteSelectionsCommand.RaiseCanExecuteChanged();
            }
        }

        private ObservableCollection<MiningTagSuggestionViewModel> miningTagSuggestions = new ObservableCollection<MiningTagSuggestionViewModel>();
        public ObservableCollection<MiningTagSuggestionViewModel> MiningTagSuggestions
        {
            get => miningTagSuggestions;
            set
            {
                miningTagSuggestions = value;
                OnPropertyChanged(nameof(MiningTagSuggestions));
                // The select-all checkbox is derived from the list, so it is renotified whenever
                // the list instance is replaced.
                UpdateSelectAllState();
            }
        }

        public EditMiningTagsViewModel(IMiningTagSuggestionService miningTagSuggestionService, IMiningTagSuggestionsFileHandler miningTagSuggestionsFileHandler)
        {
            this.miningTagSuggestionService = miningTagSuggestionService;
            this.miningTagSuggestionsFileHandler = miningTagSuggestionsFileHandler;

            SaveCommand = new MapsCommand(_ => SaveChanges(), nameof(SaveCommand));
            SelectAllCommand = new MapsCommand(_ => SelectAll(), nameof(SelectAllCommand));
            DeleteSelectionsCommand = new MapsCommand(_ => DeleteSelections(), () => CanExecuteDeleteSelections, nameof(DeleteSelectionsCommand));

            // Fixed set of tags the dialog offers. The cache is keyed by exactly these values, and
            // the first one is selected at the end of construction.
            AvailableMiningTags = new List<MiningTag> { MiningTag.MineralogyProjectName, MiningTag.Survey,  MiningTag.Sample, MiningTag.SampleWeight,
                                                        MiningTag.SizeFraction, MiningTag.SizeFractionWeightPercentage, MiningTag.Replicate };

            cacheMiningTagSuggestionsDict = new Dictionary<MiningTag, ObservableCollection<MiningTagSuggestionViewModel>>();
            // The cache must be filled before MiningTagSelected is assigned below, because its
            // setter indexes the dictionary by the selected tag and would throw
            // KeyNotFoundException on a missing key.
            LoadSavedSuggestions();

            MiningTagSelected = AvailableMiningTags.First();
        }

        private void LoadSavedSuggestions()
        {
            foreach(var tag in AvailableMiningTags)
            {
                // Queries the service for each tag with an empty string as the second argument and
                // wraps every returned suggestion as unchecked.
                var listOfSuggestions = miningTagSuggestionService.GetTagSuggestion(tag, "")
                                                                  .Select(suggestion => new MiningTagSuggestionViewModel
                                                                                        {
                                                                                              TagSuggestion = suggestion,
                                                                                              Selected = false
                                                                                        });
                // Dictionary.Add throws on a repeated key, so each tag may appear only once in
                // AvailableMiningTags.
                cacheMiningTagSuggestionsDict.Add(tag, new ObservableCollection<MiningTagSuggestionViewModel>(listOfSuggestions));
            }
            // Handlers are attached only after every tag's collection exists, so suggestions from
            // all tags report check changes.
            SubscribeToTagSuggestionPropertyChanged();
        }

        private void DeleteSelections()
        {
            // Keeps only the unchecked suggestions; for example, with A checked and B and C
            // unchecked, the new list is B, C. It is stored in the cache before being shown, so
            // the removal survives switching tags and is written by a later save.
            var miningTagSuggestions = new ObservableCollection<MiningTagSuggestionViewModel>(this.MiningTagSuggestions.Where(m => !m.Selected));
            cacheMiningTagSuggestionsDict[MiningTagSelected] = miningTagSuggestions;
            MiningTagSuggestions = miningTagSuggestions;
        }

        private void SelectAll()
        {
            // If every suggestion is checked, all are unchecked; otherwise, whether mixed or none
            // checked, all are checked. For example, two of three checked gives -1, so all three
            // become checked.
            var newCheckState = GetCheckValue() == 1 ? false : true;
            foreach (var suggestion in MiningTagSuggestions)
            {
                suggestion.Selected = newCheckState;
            }
        }

        private int GetCheckValue() // 1 = All Checked , 0 = All Unchecked, -1 = Mixed
        {
            // Tested before the all-deselected case, so an empty list returns 1.
            if (AreAllSuggestionsSelected())
                return 1;

            if (AreAllSuggestionsDeselected())
                return 0;

            return -1;
        }

        private bool AreAllSuggestionsSelected()
        {
            foreach (var suggestion in MiningTagSuggestions)
            {
                if (suggestion.Selected == false)
                    return false;
            }
            return true;
        }

        private bool AreAllSuggestionsDeselected()
        {
            foreach (var suggestion in MiningTagSuggestions)
            {
                if (suggestion.Selected == true)
                    return false;
            }
            return true;
        }

        private void SaveChanges()
        {
            var savedSuggestions = new List<MiningTagSuggestion>();
            // Writes every tag's cached list, including tags never shown in this session; check
            // state is not part of what is saved.
            foreach (var tagSuggestions in cacheMiningTagSuggestionsDict)
            {
                foreach (var suggestion in tagSuggestions.Value)
                {
                    savedSuggestions.Add(new MiningTagSuggestion(tagSuggestions.Key, suggestion.TagSuggestion));
                }
            }
            miningTagSuggestionsFileHandler.SaveAllMiningTags(savedSuggestions);
            IsClosing = true;
        }

        private void UpdateSelectAllState()
        {
            OnPropertyChanged(nameof(IsAllChecked));
            OnPropertyChanged(nameof(IsAllCheckedIndeterminate));
        }
        private void UpdateMiningTagSuggestions()
        {
            // Shares the cached instance rather than copying it, so check changes made in the
            // displayed list are made on the cached items.
            MiningTagSuggestions = cacheMiningTagSuggestionsDict[MiningTagSelected];
            // Clearing the checks means check state never carries over when returning to a tag.
            foreach (var tagSuggestion in MiningTagSuggestions)
            {
                tagSuggestion.Selected = false;
            }
        }

        private void SubscribeToTagSuggestionPropertyChanged()
        {
            foreach (var tagSuggestions in cacheMiningTagSuggestionsDict)
            {
                foreach (var suggestion in tagSuggestions.Value)
                {
                    // Removing the handler before adding it keeps each suggestion at a single
                    // subscription, even if this method runs more than once.
                    suggestion.SelectedChanged -= TagSuggestion_SelectedChanged;
                    suggestion.SelectedChanged += TagSuggestion_SelectedChanged;
                }
            }
        }
        /// <summary>
        /// Recomputes the select-all checkbox and delete availability whenever a subscribed
        /// suggestion reports a check change.
        /// </summary>
        private void TagSuggestion_SelectedChanged(object sender, EventArgs e)
        {
            UpdateSelectAllState();
            DeleteSelectionsCommand.RaiseCanExecuteChanged();
        }
        private void UnsubscribeFromTagSuggestionPropertyChanged()
        {
            foreach (var tagSuggestions in cacheMiningTagSuggestionsDict)
            {
                foreach (var suggestion in tagSuggestions.Value)
                {
                    suggestion.SelectedChanged -= TagSuggestion_SelectedChanged;
                }
            }
        }

        #region Closing
        public event EventHandler Closing;
        /// <summary>
        /// Detaches the handler from the suggestions held in the cache at the time of the call.
        /// </summary>
        public void SetClosed()
        {
            UnsubscribeFromTagSuggestionPropertyChanged();
        }
        private bool isClosing = false;
        public bool IsClosing
        {
            get => isClosing;
            private set
            {
                // Only an actual change raises Closing and the notification; nothing sets this
                // back to false, so repeated saves raise them only once.
                if (isClosing != value)
                {
                    isClosing = value;
                    Closing?.Invoke(this, EventArgs.Empty);
                    OnPropertyChanged(nameof(IsClosing));
                }
            }

        }
        #endregion
    }
}
