/*
 * Binds the size-fraction weight percentage tag to a nullable double in the reporting parameters
 * and exposes it as a Percentage. The value is null when nothing is stored. The class also
 * overrides the suggestion lookup to query by the value's text with percent signs removed.
 */
using Rendario.Types;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces.Services;
using System;
using System.Collections.ObjectModel;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.MiningTags.TagViewModels
{
    public class SizeFractionWeightPercentTagVM : MiningTagViewModel<Percentage>
    {
        public SizeFractionWeightPercentTagVM(ISelectionService selectionService, IMineralogyLayerDataService mineralogyLayerDataService, IMiningTagSuggestionService miningTagSuggestionService, IMineralogyMiningTagValidation miningTagValidation)
            : base (MiningTag.SizeFractionWeightPercentage, selectionService, mineralogyLayerDataService, miningTagSuggestionService, miningTagValidation)
        {
        }

        protected override Percentage Getter()
        {
            if (CurrentMineralogyTileSetParameters.ReportingParameters.SizeFractionWeightPercent.HasValue)
            {
                return new Percentage(CurrentMineralogyTileSetParameters.ReportingParameters.SizeFractionWeightPercent.Value);
            }
            return null;
        }

        protected override void Setter(Percentage newValue)
        {
            // Casting to object makes this a plain reference null check that no Percentage
            // operator overload can change.
            if ((object)newValue != null)
            {
                // Infinite raw values are rejected with ArgumentException before anything is
                // stored.
                if (double.IsNegativeInfinity(newValue.RawValue) || double.IsPositiveInfinity(newValue.RawValue))
                {
                    throw new ArgumentException("Value unable to be converted to Percentage.");
                }
            }
            // A null Percentage clears the stored value to null.
            CurrentMineralogyTileSetParameters.ReportingParameters.SizeFractionWeightPercent = newValue?.RawValue;
        }
        protected override void UpdateSuggestions()
        {
            // Trims percent signs from both ends of the value's text before querying, so text such
            // as "12%" is looked up as "12"; a null value passes null.
            Suggestions = new ObservableCollection<string>(MiningTagSuggestionService.GetTagSuggestion(Tag, TagValue?.ToString().Trim('%')));
            OnPropertyChanged(nameof(Suggestions));
        }
    }
}
