/*
 * Binds the Sample mining tag to the sample name in the current tile set's reporting parameters.
 * The base class receives MiningTag.Sample and the shared services. The Getter and Setter
 * overrides pass ReportingParameters.SampleName through unchanged as a string.
 */
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces.Services;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.MiningTags.TagViewModels
{
    public class SampleNameTagVM : MiningTagViewModel<string>
    {
        public SampleNameTagVM(ISelectionService selectionService, IMineralogyLayerDataService mineralogyLayerDataService, IMiningTagSuggestionService miningTagSuggestionService, IMineralogyMiningTagValidation miningTagValidation)
            : base(MiningTag.Sample, selectionService, mineralogyLayerDataService, miningTagSuggestionService, miningTagValidation)
        {
        }

        protected override string Getter()
        {
            return CurrentMineralogyTileSetParameters.ReportingParameters.SampleName;
        }

        protected override void Setter(string newValue)
        {
            CurrentMineralogyTileSetParameters.ReportingParameters.SampleName = newValue;
        }
    }
}
