/*
 * Binds the Replicate mining tag to the replicate text in the current tile set's reporting
 * parameters. The base class receives MiningTag.Replicate and the shared services. The Getter and
 * Setter overrides read and write ReportingParameters.Replicate as plain strings, with no
 * conversion.
 */
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces.Services;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.MiningTags.TagViewModels
{
    public class ReplicateTagVM : MiningTagViewModel<string>
    {
        public ReplicateTagVM(ISelectionService selectionService, IMineralogyLayerDataService mineralogyLayerDataService, IMiningTagSuggestionService miningTagSuggestionService, IMineralogyMiningTagValidation miningTagValidation)
            : base (MiningTag.Replicate, selectionService, mineralogyLayerDataService, miningTagSuggestionService, miningTagValidation)
        {
        }

        protected override string Getter()
        {
            return CurrentMineralogyTileSetParameters.ReportingParameters.Replicate;
        }

        protected override void Setter(string newValue)
        {
            CurrentMineralogyTileSetParameters.ReportingParameters.Replicate = newValue;
        }
    }
}
