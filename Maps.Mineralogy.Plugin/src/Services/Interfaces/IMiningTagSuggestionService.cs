/*
 * Gives a suggestion list for each tag, optionally filtered by a string that defaults to empty. It
 * accepts new suggestions and has an event for when suggestions are initialized.
 */
using System;
using System.Collections.Generic;
using Maps.Mineralogy.Plugin.Common;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IMiningTagSuggestionService
    {
        List<string> GetTagSuggestion(MiningTag tag, string filter = "");
        void AddTagSuggestion(MiningTag tag, string suggestion);
        event EventHandler SuggestionsInitialized;
    }
}
