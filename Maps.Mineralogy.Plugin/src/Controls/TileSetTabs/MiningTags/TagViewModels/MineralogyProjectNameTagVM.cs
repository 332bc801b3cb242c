/*
 * Binds the project name tag to ReportingParameters.ProjectName of the selected tile layer's
 * mineralogy parameters, validating and suggesting under MiningTag.MineralogyProjectName.
 */
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces.Services;


namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.MiningTags.TagViewModels {
    public class MineralogyProjectNameTagVM : MiningTagViewModel<string> {
        
        public MineralogyProjectNameTagVM(
            ISelectionService selectionService,
            IMineralogyLayerDataService mineralogyLayerDataService,
            IMiningTagSuggestionService miningTagSuggestionService,
            IMineralogyMiningTagValidation miningTagValidation)
            : base(MiningTag.MineralogyProjectName, 
                  selectionService,
                  mineralogyLayerDataService,
                  miningTagSuggestionService,
                  miningTagValidation) { }
        
        /// <summary>
        /// The base calls Getter and Setter only while parameters exist, and Setter only after
        /// validation has passed, so neither checks for null here.
        /// </summary>
        protected override string Getter() =>
            CurrentMineralogyTileSetParameters.ReportingParameters.ProjectName;

        protected override void Setter(string newValue) =>
            CurrentMineralogyTileSetParameters.ReportingParameters.ProjectName = newValue;

    }
}
