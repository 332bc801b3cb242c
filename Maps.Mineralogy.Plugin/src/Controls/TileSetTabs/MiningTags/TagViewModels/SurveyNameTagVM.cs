/*
 * Binds the Survey mining tag to the survey name in the current tile set's reporting parameters.
 * The base class receives MiningTag.Survey and the shared services. The Getter and Setter
 * overrides read and write ReportingParameters.SurveyName directly as a string.
 */
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces.Services;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.MiningTags.TagViewModels
{
    public class SurveyNameTagVM : MiningTagViewModel<string>
    {
        public SurveyNameTagVM(ISelectionService selectionService, IMineralogyLayerDataService mineralogyLayerDataService, IMiningTagSuggestionService miningTagSuggestionService, IMineralogyMiningTagValidation miningTagValidation)
            : base(MiningTag.Survey, selectionService, mineralogyLayerDataService, miningTagSuggestionService, miningTagValidation)
        {
        }

        protected override string Getter()
        {
            return CurrentMineralogyTileSetParameters.ReportingParameters.SurveyName;
        }

        protected override void Setter(string newValue)
        {
            CurrentMineralogyTileSetParameters.ReportingParameters.SurveyName = newValue;
        }
    }
}
