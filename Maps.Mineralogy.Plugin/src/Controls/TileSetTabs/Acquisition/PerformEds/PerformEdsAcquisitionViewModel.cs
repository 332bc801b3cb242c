/*
 * Binds a single flag, whether EDS acquisition is performed, to the current tile-set parameters.
 * Without parameters the flag reads false and assignments are ignored. UpdateUI only re-announces
 * the flag, so the view re-reads it after the parameters change.
 */
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.Common;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.PerformEds
{
    public class PerformEdsAcquisitionViewModel : BaseAcquisitonParameterViewModel
    {
        public bool PerformEDSAcquisition
        {
            get
            {
                return this.CurrentMineralogyTileSetParameters != null && this.CurrentMineralogyTileSetParameters.PerformEDSAcquisition;
            }
            set
            {
                if (this.CurrentMineralogyTileSetParameters != null)
                {
                    this.CurrentMineralogyTileSetParameters.PerformEDSAcquisition = value;
                    this.OnPropertyChanged(nameof(PerformEDSAcquisition));
                }
            }
        }

        public override void UpdateUI()
        {
            this.OnPropertyChanged(nameof(this.PerformEDSAcquisition));
        }

        protected override void Validate(string propertyName)
        {
        }
    }
}
