/*
 * Exposes the EDS dwell time for target particles and, in two-settings mode, for non-target
 * particles, converting between the model's millisecond numbers and Dwell values. Reads fall back
 * to Dwell.Zero when nothing is loaded, writes are dropped then, and each applied write raises
 * PrimaryPropertyChanged. UpdateUI re-raises the bound properties and validates both dwell times
 * with the shared validator.
 */
using Rendario.Types;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.Common;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Validation;


namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.EdsDwell
{
    public class EdsDwellTimeViewModel : BaseAcquisitonParameterViewModel
    {
        public Dwell EDSDwellTime
        {
            get
            {
                if (CurrentMineralogyTileSetParameters == null)
                {
                    return Dwell.Zero;
                }
                return new Dwell(CurrentMineralogyTileSetParameters.AcquisitionParameters.EDSDwellInMs, TimeUnit.MilliSeconds);
            }

            set
            {
                if (CurrentMineralogyTileSetParameters != null)
                {
                    CurrentMineralogyTileSetParameters.AcquisitionParameters.EDSDwellInMs = value.GetValue(TimeUnit.MilliSeconds);
                    NotifyPrimaryPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Needs both loaded parameters and non-target particle parameters; if either is missing
        /// the getter gives Dwell.Zero and the setter does nothing, not even raising
        /// PrimaryPropertyChanged.
        /// </summary>
        public Dwell EDSDwellTimeNonTarget
        {
            get
            {
                if (CurrentMineralogyTileSetParameters != null)
                {
                    var nonTgtParameter = CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.NonTargetParticleParameters;
                    if (nonTgtParameter != null)
                    {
                        return new Dwell(nonTgtParameter.EDSDwellInMs, TimeUnit.MilliSeconds);
                    }
                }
                return Dwell.Zero;

            }

            set
            {
                if (CurrentMineralogyTileSetParameters != null)
                {
                    var nonTgtParameter = CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.NonTargetParticleParameters;
                    if (nonTgtParameter != null)
                    {
                        nonTgtParameter.EDSDwellInMs = value.GetValue(TimeUnit.MilliSeconds);
                        NotifyPrimaryPropertyChanged();

                    }
                }

            }
        }

        public EdsDwellTimeViewModel(IMineralogyTileSetParameterValidation mineralogyTileSetParameterValidation) : base(mineralogyTileSetParameterValidation)
        {

        }

        /// <summary>
        /// Notifications go out before validation; each Validate call clears and may re-add that
        /// property's error, raising ErrorsChanged.
        /// </summary>
        public override void UpdateUI()
        {
            OnPropertyChanged("EDSDwellTime");
            OnPropertyChanged("EDSDwellTimeNonTarget");
            OnPropertyChanged("TwoSettingsMode");

            Validate("EDSDwellTime");
            Validate("EDSDwellTimeNonTarget");
        }

        protected override void Validate(string propertyName)
        {
            // Clearing first removes any stale error, and check starting at true means a skipped
            // branch leaves the property with no error.
            ClearError(propertyName);

            bool check = true;
            string errorMessage = string.Empty;

            if (propertyName == "EDSDwellTime" && CurrentMineralogyTileSetParameters != null)
            {
                // With no parameters loaded, EDSDwellTime is not validated.
                check = MineralogyTileSetParameterValidation.IsEDSDwellTimeValid(CurrentMineralogyTileSetParameters.AcquisitionParameters.EDSDwellInMs, out errorMessage);
            }

            // Outside two-settings mode the non-target dwell is never checked, so its error stays
            // cleared whatever its value. Each property name matches at most one branch, so the
            // two checks never overwrite each other's result.
            if (TwoSettingsMode && propertyName == "EDSDwellTimeNonTarget" && CurrentMineralogyTileSetParameters != null)
            {
                var nonTgtParameter = CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.NonTargetParticleParameters;
                if (nonTgtParameter != null)
                {
                    check = MineralogyTileSetParameterValidation.IsEDSDwellTimeValid(nonTgtParameter.EDSDwellInMs, out errorMessage);
                    // The prefix tells the two messages apart: a validator message M is stored as
                    // "Non Target M". It is built even when the value is valid but only used when
                    // check is false.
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
