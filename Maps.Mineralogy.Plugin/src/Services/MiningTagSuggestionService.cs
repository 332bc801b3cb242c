/*
 * Holds mining tag suggestions in memory, one list of strings per tag, loaded from the file
 * handler at start and reloaded each time the handler reports a save. When the current project is
 * about to be saved, the lists are flattened and passed to the handler, whose save event then
 * rebuilds them from the written file. Every access to the dictionary takes one lock; Monitor
 * locks are reentrant, so methods already holding it may call GetAllSuggestionsForTag.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Services.Interfaces;

using Maps.Plugins.Interfaces.Services;

namespace Maps.Mineralogy.Plugin.Services
{
    public class MiningTagSuggestionService : IMiningTagSuggestionService
    {
        /// <summary>
        /// Replaced wholesale by InitializeSuggestions, so list references taken earlier stop being
        /// the stored ones after a reload.
        /// </summary>
        private Dictionary<MiningTag, List<string>> miningTagSuggestionLUT;
        private object miningTagSuggestionLUTLock = new object();
        private readonly IMiningTagSuggestionsFileHandler miningTagSuggestionsFileHandler;
        public event EventHandler SuggestionsInitialized;

        public MiningTagSuggestionService(
            IApplicationService applicationService,
            IMiningTagSuggestionsFileHandler miningTagSuggestionsFileHandler,
            bool shouldInitialize = true)
        {
            this.miningTagSuggestionsFileHandler = miningTagSuggestionsFileHandler;
            // Without initialization, the dictionary stays null and no events are subscribed.
            if (!shouldInitialize) { return; }

            this.InitializeSuggestions();

            applicationService.CurrentProjectWillBeSaved += this.ApplicationServiceOnCurrentProjectWillBeSaved;
            miningTagSuggestionsFileHandler.MiningTagSuggestionsSaved += this.MiningTagSuggestionsFileHandler_MiningTagSuggestionsSaved;
        }

        private void MiningTagSuggestionsFileHandler_MiningTagSuggestionsSaved(object sender, EventArgs e)
        {
            this.InitializeSuggestions();
        }

        public List<string> GetTagSuggestion(MiningTag tag, string filter = "")
        {
            var allSuggestions = this.GetAllSuggestionsForTag(tag);

            // With no filter, the stored list itself is returned, not a copy, so changes the
            // caller makes to it reach the dictionary.
            if (string.IsNullOrEmpty(filter)) return allSuggestions;

            var filteredSuggestions = new List<string>();
            foreach (var suggestion in allSuggestions)
            {
                // Case-insensitive substring match: filter qu keeps Quartz and Liquid.
                if (suggestion.ToLower().Contains(filter.ToLower()))
                {
                    filteredSuggestions.Add(suggestion);
                }
            }

            return filteredSuggestions;
        }

        public void AddTagSuggestion(MiningTag tag, string suggestion)
        {
            if (string.IsNullOrEmpty(suggestion)) return;
            lock (this.miningTagSuggestionLUTLock)
            {
                // A tag with no list yet gets an empty one first. The duplicate check is
                // case-sensitive.
                var suggestions = this.GetAllSuggestionsForTag(tag);
                if (!suggestions.Contains(suggestion))
                {
                    suggestions.Add(suggestion);
                }
            }
        }

        private void ApplicationServiceOnCurrentProjectWillBeSaved(object sender, EventArgs e)
        {
            this.miningTagSuggestionsFileHandler.SaveAllMiningTags(this.FlattenSuggestionsDictionary());
        }

        private void InitializeSuggestions()
        {
            lock (this.miningTagSuggestionLUTLock)
            {
                this.miningTagSuggestionLUT = new Dictionary<MiningTag, List<string>>();
                var miningTagSuggestions = this.miningTagSuggestionsFileHandler.ReadAllSavedMiningTagInputs();

                foreach (var miningTagSuggestion in miningTagSuggestions)
                {
                    var tag = miningTagSuggestion.Tag;
                    var suggestion = miningTagSuggestion.Value;
                    // Duplicates within a tag are dropped with a case-sensitive check, keeping the
                    // first occurrence.
                    if (this.miningTagSuggestionLUT.ContainsKey(tag))
                    {
                        if (!this.miningTagSuggestionLUT[tag].Contains(suggestion))
                            this.miningTagSuggestionLUT[tag].Add(suggestion);
                    }
                    else
                    {
                        this.miningTagSuggestionLUT[tag] = new List<string> { suggestion };
                    }
                }
            }

            // Raised outside the lock after the dictionary is rebuilt.
            SuggestionsInitialized?.Invoke(this, EventArgs.Empty);
        }

        private List<string> GetAllSuggestionsForTag(MiningTag tag)
        {
            lock (this.miningTagSuggestionLUTLock)
            {
                // Merely looking up a tag adds an empty list for it; empty lists add nothing when
                // flattened.
                if (!this.miningTagSuggestionLUT.ContainsKey(tag))
                {
                    this.miningTagSuggestionLUT[tag] = new List<string>();
                }

                return this.miningTagSuggestionLUT[tag];
            }
        }

        private List<MiningTagSuggestion> FlattenSuggestionsDictionary()
        {
            lock (this.miningTagSuggestionLUTLock)
            {
                var flatList = new List<MiningTagSuggestion>();
                foreach (var tagSuggestions in this.miningTagSuggestionLUT)
                {
                    foreach (var suggestion in tagSuggestions.Value)
                    {
                        // This check ignores case, unlike the others: Quartz then quartz under one
                        // tag saves only Quartz, so the lowercase variant is gone after the reload
                        // that follows the save.
                        if (flatList.FirstOrDefault(s => s.Tag == tagSuggestions.Key && s.Value.ToLower() == suggestion.ToLower()) == null)
                        {
                            flatList.Add(new MiningTagSuggestion(tagSuggestions.Key, suggestion));
                        }
                    }
                }

                return flatList;
            }
        }
    }
}
