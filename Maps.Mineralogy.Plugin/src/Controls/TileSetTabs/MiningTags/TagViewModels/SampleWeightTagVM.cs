/*
 * Binds the SampleWeight mining tag to the numeric sample weight in the current tile set's
 * reporting parameters. It converts between the double stored there and the string the base class
 * is typed on.
 */
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces.Services;
using System.Globalization;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.MiningTags.TagViewModels
{
    public class SampleWeightTagVM : MiningTagViewModel<string>
    {
        public SampleWeightTagVM(ISelectionService selectionService, IMineralogyLayerDataService mineralogyLayerDataService, IMiningTagSuggestionService miningTagSuggestionService, IMineralogyMiningTagValidation miningTagValidation)
            : base (MiningTag.SampleWeight, selectionService, mineralogyLayerDataService, miningTagSuggestionService, miningTagValidation)
        {
        }
        protected override string Getter()
        {
            // Formats with the invariant culture, so a weight of 2.5 becomes "2.5" whatever the
            // user's locale.
            return CurrentMineralogyTileSetParameters.ReportingParameters.SampleWeight.ToString(CultureInfo.InvariantCulture);
        }

        protected override void Setter(string newValue)
        {
            // Parses with the invariant culture to match the getter. Null input throws
            // ArgumentNullException, and non-numeric text throws FormatException before anything
            // is stored.
            CurrentMineralogyTileSetParameters.ReportingParameters.SampleWeight = double.Parse(newValue, CultureInfo.InvariantCulture);
        }
    }
}
