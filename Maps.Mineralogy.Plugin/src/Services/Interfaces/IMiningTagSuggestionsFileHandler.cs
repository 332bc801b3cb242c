/*
 * Reads and saves the whole list of mining tag suggestions in one call, and has a
 * MiningTagSuggestionsSaved event.
 */
using System;
using System.Collections.Generic;
using Maps.Mineralogy.Plugin.Common;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IMiningTagSuggestionsFileHandler
    {
        List<MiningTagSuggestion> ReadAllSavedMiningTagInputs();

        void SaveAllMiningTags(List<MiningTagSuggestion> suggestions);

        event EventHandler MiningTagSuggestionsSaved;
    }
}
