/*
 * Exposes the UseBSESearchRanges flag of the current tile set's BSE search parameters as a
 * bindable bool, with no validation rules.
 */
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.Common;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.UseBseSearchRanges
{
    public class UseBseSearchRangesViewModel : BaseAcquisitonParameterViewModel
    {
        public bool UseBseRange
        {
            // Reads false when no parameters are loaded; writes are dropped in that case and raise
            // no change notification.
            get => CurrentMineralogyTileSetParameters != null && CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.UseBSESearchRanges;
            set
            {
                if (CurrentMineralogyTileSetParameters != null)
                {
                    CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.UseBSESearchRanges = value;
                    OnPropertyChanged(nameof(UseBseRange));
                }
            }
        }

        public override void UpdateUI()
        {
            OnPropertyChanged(nameof(UseBseRange));
        }

        /// <summary>
        /// No rules apply to this flag, so no error is ever added for it.
        /// </summary>
        protected override void Validate(string propertyName)
        {
        }
    }
}
