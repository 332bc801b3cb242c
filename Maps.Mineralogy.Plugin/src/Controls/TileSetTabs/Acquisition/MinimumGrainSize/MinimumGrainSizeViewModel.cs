/*
 * Exposes the minimum grain size for target particles and, in two-settings mode, for non-target
 * particles, converting between the model's micrometre numbers and Length values. With nothing
 * loaded, reads return Length.Empty and writes are dropped; each applied write raises
 * PrimaryPropertyChanged. UpdateUI re-raises the bound values and the mode flags, then validates
 * both sizes with the shared validator.
 */
using Rendario.Types;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.Common;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Validation;


namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.MinimumGrainSize
{
    public class MinimumGrainSizeViewModel : BaseAcquisitonParameterViewModel
    {
        public Length MinimumGrainSize
        {
            get
            {
                if (CurrentMineralogyTileSetParameters == null)
                {
                    return Length.Empty;
                }
                return new Length(CurrentMineralogyTileSetParameters.ProcessingParameters.MinimumGrainSizeInUm, LinearUnit.Micrometers);
            }

            set
            {
                if (CurrentMineralogyTileSetParameters != null)
                {
                    CurrentMineralogyTileSetParameters.ProcessingParameters.MinimumGrainSizeInUm = value.GetValue(LinearUnit.Micrometers);
                    NotifyPrimaryPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Reads and writes go through the non-target particle parameters; when they or the whole
        /// model are missing the getter returns Length.Empty and the setter changes nothing and
        /// raises nothing.
        /// </summary>
        public Length MinimumGrainSizeNonTarget
        {
            get
            {
                if (CurrentMineralogyTileSetParameters != null)
                {
                    var nonTgtParameter = CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.NonTargetParticleParameters;
                    if (nonTgtParameter != null)
                    {
                        return new Length(nonTgtParameter.MinimumGrainSizeInUm, LinearUnit.Micrometers);
                    }
                }
                return Length.Empty;

            }

            set
            {
                if (CurrentMineralogyTileSetParameters != null)
                {
                    var nonTgtParameter = CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.NonTargetParticleParameters;
                    if (nonTgtParameter != null)
                    {
                        nonTgtParameter.MinimumGrainSizeInUm = value.GetValue(LinearUnit.Micrometers);
                        NotifyPrimaryPropertyChanged();
                    }
                }

            }
        }

        public MinimumGrainSizeViewModel(IMineralogyTileSetParameterValidation mineralogyTileSetParameterValidation) : base(mineralogyTileSetParameterValidation)
        {
        }

        /// <summary>
        /// The scan-mode flags are raised here too, so the view follows scanning strategy changes
        /// made on the model.
        /// </summary>
        public override void UpdateUI()
        {
            OnPropertyChanged("MinimumGrainSize");
            OnPropertyChanged("MinimumGrainSizeNonTarget");
            OnPropertyChanged("TwoSettingsMode");
            OnPropertyChanged("TargetScanModeIsGrid");
            OnPropertyChanged("NonTargetScanModeIsGrid");

            Validate("MinimumGrainSize");
            Validate("MinimumGrainSizeNonTarget");
        }

        protected override void Validate(string propertyName)
        {
            // Stale errors are cleared before checking; check stays true when no branch runs, so
            // an unloaded model gives no error.
            ClearError(propertyName);
            bool check = true;
            string errorMessage = string.Empty;

            if (propertyName == "MinimumGrainSize" && CurrentMineralogyTileSetParameters != null)
            {
                // With no parameters loaded, MinimumGrainSize is not validated.
                check = MineralogyTileSetParameterValidation.IsMinimumGrainSizeValid(CurrentMineralogyTileSetParameters.ProcessingParameters.MinimumGrainSizeInUm, out errorMessage);
            }

            // The non-target size is checked only in two-settings mode with non-target parameters
            // present; otherwise its error stays cleared.
            if (TwoSettingsMode && propertyName == "MinimumGrainSizeNonTarget" && CurrentMineralogyTileSetParameters != null)
            {
                var nonTgtParameter = CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.NonTargetParticleParameters;
                if (nonTgtParameter != null)
                {
                    check = MineralogyTileSetParameterValidation.IsMinimumGrainSizeValid(nonTgtParameter.MinimumGrainSizeInUm, out errorMessage);
                    // A validator message M becomes "Non Target M", so the two sizes' errors can
                    // be told apart in the view.
                    errorMessage = "Non Target " + errorMessage;
                }
            }

            if (!check)
            {
                AddError(errorMessage, propertyName);
            }
        }
    }
}
