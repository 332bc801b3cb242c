/*
 * Exposes two check-box values, one for target and one for non-target particles, as the inverse of
 * the SkipEdgeParticles flags stored in the processing parameters. Both read true when nothing is
 * stored and ignore assignments when there are no parameters. UpdateUI re-announces both values
 * together with inherited scan-mode flags the view uses.
 */
using System.Windows;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.Common;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Validation;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.ProcessEdgeParticles
{
    public class ProcessEdgeParticlesViewModel : BaseAcquisitonParameterViewModel
    {
        public bool IncludeEdgeParticles
        {
            get
            {
                if (this.CurrentMineralogyTileSetParameters == null)
                    return true;
                return !this.CurrentMineralogyTileSetParameters.ProcessingParameters.SkipEdgeParticles;
            }
            set
            {
                if (this.CurrentMineralogyTileSetParameters == null)
                    return;
                this.CurrentMineralogyTileSetParameters.ProcessingParameters.SkipEdgeParticles = !value;
                this.OnPropertyChanged(nameof(this.IncludeEdgeParticles));
            }
        }

        public bool IncludeEdgeParticlesNonTarget
        {
            get
            {
                if (this.CurrentMineralogyTileSetParameters == null)
                    return true;

                // Non-target parameters are optional; when they are absent, the getter reports
                // inclusion and the setter below changes nothing and raises no notification.
                var nontargetParameters = this.CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.NonTargetParticleParameters;
                if (nontargetParameters != null)
                    return !nontargetParameters.SkipEdgeParticles;
                return true;
            }
            set
            {
                if (this.CurrentMineralogyTileSetParameters == null)
                    return;

                var nontargetParameters = this.CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.NonTargetParticleParameters;
                if (nontargetParameters != null)
                {
                    nontargetParameters.SkipEdgeParticles = !value;

                    // Unlike the target setter, this raises NotifyPrimaryPropertyChanged rather
                    // than a plain notification for this property.
                    NotifyPrimaryPropertyChanged();
                }
            }
        }

        public override void UpdateUI()
        {
            this.OnPropertyChanged(nameof(this.IncludeEdgeParticles));
            this.OnPropertyChanged(nameof(IncludeEdgeParticlesNonTarget));
            // TwoSettingsMode and the scan-mode flags are inherited and refreshed here so the view
            // can re-evaluate them alongside the edge-particle values.
            this.OnPropertyChanged(nameof(this.TwoSettingsMode));
            this.OnPropertyChanged(nameof(this.TargetScanModeIsGrid));
            this.OnPropertyChanged(nameof(NonTargetScanModeIsGrid));
        }

        protected override void Validate(string propertyName)
        {
        }
    }
}
