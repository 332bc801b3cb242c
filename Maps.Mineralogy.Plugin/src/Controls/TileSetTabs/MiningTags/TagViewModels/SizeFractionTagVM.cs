/*
 * Binds the SizeFraction mining tag to the size fraction text in the current tile set's reporting
 * parameters. The base class receives MiningTag.SizeFraction and the shared services. The Getter
 * and Setter overrides copy ReportingParameters.SizeFraction as a string without conversion.
 */
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces.Services;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.MiningTags.TagViewModels
{
    public class SizeFractionTagVM : MiningTagViewModel<string>
    {
        public SizeFractionTagVM(ISelectionService selectionService, IMineralogyLayerDataService mineralogyLayerDataService, IMiningTagSuggestionService miningTagSuggestionService, IMineralogyMiningTagValidation miningTagValidation)
            : base(MiningTag.SizeFraction, selectionService, mineralogyLayerDataService, miningTagSuggestionService, miningTagValidation)
        {
        }

        protected override string Getter()
        {
            return CurrentMineralogyTileSetParameters.ReportingParameters.SizeFraction;
        }

        protected override void Setter(string newValue)
        {
            CurrentMineralogyTileSetParameters.ReportingParameters.SizeFraction = newValue;
        }
    }
}
