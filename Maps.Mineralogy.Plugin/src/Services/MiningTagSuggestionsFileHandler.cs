/*
 * Reads and writes the list of mining tag suggestions as one DataContract-serialized file,
 * MiningTags.xml in the mineralogy data folder, through injected file and serializer wrappers. A
 * missing file or a failed read yields an empty list. Each save writes the given list and then
 * raises MiningTagSuggestionsSaved, which MiningTagSuggestionService uses to reload.
 */
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using SystemInterface.IO;
using System;
using System.Collections.Generic;
using System.IO;

namespace Maps.Mineralogy.Plugin.Services
{
    public class MiningTagSuggestionsFileHandler : IMiningTagSuggestionsFileHandler
    {
        public event EventHandler MiningTagSuggestionsSaved;
        private readonly IFile fileWrapper;
        private readonly string miningTagSuggestionsFile;
        private readonly IDataContractSerializerWrapper<List<MiningTagSuggestion>> miningTagsDataContractSerializer;
        private readonly IMineralogyLoggingService mineralogyLoggingService;

        public MiningTagSuggestionsFileHandler(
            string mineralogyDataDir,
            SystemInterface.IO.IFile fileWrapper,
            IDataContractSerializerWrapperFactory dataContractSerializerWrapperFactory,
            IMineralogyLoggingService mineralogyLoggingService)
        {
            this.fileWrapper = fileWrapper;
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.miningTagSuggestionsFile = Path.Combine(mineralogyDataDir, "MiningTags.xml");
            // One serializer for the list type is created up front and reused for every read and
            // save.
            this.miningTagsDataContractSerializer = dataContractSerializerWrapperFactory.Create<List<MiningTagSuggestion>>();
        }

        public List<MiningTagSuggestion> ReadAllSavedMiningTagInputs()
        {
            if (!this.fileWrapper.Exists(this.miningTagSuggestionsFile)) 
                return new List<MiningTagSuggestion>();

            try
            {
                // Any exception from reading, parse errors included, is logged and turned into an
                // empty list, so suggestions start over from nothing.
                return this.miningTagsDataContractSerializer.Read(this.miningTagSuggestionsFile);
            }
            catch (Exception e)
            {
                this.mineralogyLoggingService.Error("Error parsing saved mining tags. Create new empty list of tag suggestions.", e);
                return new List<MiningTagSuggestion>();
            }
        }

        public void SaveAllMiningTags(List<MiningTagSuggestion> suggestions)
        {
            // Exceptions from the save are not caught, and in that case the event below is not
            // raised.
            this.miningTagsDataContractSerializer.Save(this.miningTagSuggestionsFile, suggestions);
            this.MiningTagSuggestionsSaved?.Invoke(this, new EventArgs());
        }
    }
}
