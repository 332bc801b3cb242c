/*
 * Presents the target and non-target X-ray spacings of the current tile set's parameters as Length
 * values, while the parameters store plain micrometer numbers. Each edit writes through to the
 * parameters and raises the primary-change notification that the parent settings view model
 * listens to for revalidation. Validity also depends on the tile layer, so the view model keeps
 * the layer passed to UpdateModel and rechecks both spacings when its TileHfw, TilePixelWidth or
 * TilePixelHeight changes. Errors are tracked per property through the base class's AddError and
 * ClearError.
 */
using System.ComponentModel;
using Rendario.Types;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.Common;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Validation;
using Maps.Plugins.Interfaces;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.XRaySpacing
{
    public class XRaySpacingViewModel : BaseAcquisitonParameterViewModel
    {
        /// <summary>
        /// Passed to IsXRaySpacingValid; it is null until the two-argument UpdateModel runs.
        /// </summary>
        private ITileLayer latestTileSet;

        /// <summary>
        /// The getter wraps the stored micrometer number, so a stored 5 becomes a 5 µm Length, and
        /// it gives Length.Zero with no parameters. The setter converts any Length back to
        /// micrometers before storing it.
        /// </summary>
        public Length XRaySpacing
        {
            get =>
                CurrentMineralogyTileSetParameters != null
                    ? new Length(CurrentMineralogyTileSetParameters.AcquisitionParameters.XRaySpacingInUm, LinearUnit.Micrometers)
                    : Length.Zero;

            set
            {
                if (CurrentMineralogyTileSetParameters != null)
                {
                    CurrentMineralogyTileSetParameters.AcquisitionParameters.XRaySpacingInUm = value.GetValue(LinearUnit.Micrometers);
                    NotifyPrimaryPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Reads the non-target particle spacing from the BSE search parameters. It is zero if
        /// either the parameters or their non-target section is missing, and writes are ignored in
        /// those cases.
        /// </summary>
        public Length XRaySpacingNonTarget
        {
            get
            {
                if (CurrentMineralogyTileSetParameters != null)
                {
                    INonTargetParticleParameters nonTargetParticleParameters = CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.NonTargetParticleParameters;
                    if (nonTargetParticleParameters != null)
                    {
                        return new Length(nonTargetParticleParameters.XRaySpacingInUm, LinearUnit.Micrometers);
                    }
                }
                return Length.Zero;
            }

            set
            {
                if (CurrentMineralogyTileSetParameters != null)
                {
                    INonTargetParticleParameters nonTargetParticleParameters = CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.NonTargetParticleParameters;
                    if (nonTargetParticleParameters != null)
                    {
                        nonTargetParticleParameters.XRaySpacingInUm = value.GetValue(LinearUnit.Micrometers);
                        NotifyPrimaryPropertyChanged();
                    }
                }
            }
        }

        public XRaySpacingViewModel(IMineralogyTileSetParameterValidation mineralogyTileSetParameterValidation) 
            : base(mineralogyTileSetParameterValidation)
        { }

        /// <summary>
        /// Loads the parameters through the base class first, then records the tile layer and
        /// subscribes to it directly, so tileLayer must not be null.
        /// </summary>
        public void UpdateModel(ITileLayer tileLayer, IMineralogyTileSetParameters newMineralogyTileSetParameters)
        {
            UpdateModel(newMineralogyTileSetParameters);
            this.latestTileSet = tileLayer;
            this.latestTileSet.PropertyChanged += LatestTileSet_PropertyChanged;
        }

        private void LatestTileSet_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Tile geometry changes can make an unchanged spacing valid or invalid, so both
            // spacings are rechecked and the parent is told to revalidate the whole set.
            if (e.PropertyName == nameof(ITileLayer.TileHfw) ||
                e.PropertyName == nameof(ITileLayer.TilePixelWidth) ||
                e.PropertyName == nameof(ITileLayer.TilePixelHeight))
            {
                Validate(nameof(XRaySpacing));
                Validate(nameof(XRaySpacingNonTarget));
                NotifyPrimaryPropertyChanged();
            }
        }

        /// <summary>
        /// TwoSettingsMode and the two scan-mode flags come from the base class; they are raised
        /// here so visibility bindings follow the newly loaded parameters.
        /// </summary>
        public override void UpdateUI()
        {
            OnPropertyChanged(nameof(XRaySpacing));
            OnPropertyChanged(nameof(XRaySpacingNonTarget));
            OnPropertyChanged(nameof(TwoSettingsMode));
            OnPropertyChanged(nameof(TargetScanModeIsGrid));
            OnPropertyChanged(nameof(NonTargetScanModeIsGrid));

            Validate(nameof(XRaySpacing));
            Validate(nameof(XRaySpacingNonTarget));
        }

        protected override void Validate(string propertyName)
        {
            // Clearing first means a value that has become valid loses its old message; the rest
            // of the method only adds errors.
            ClearError(propertyName);

            // Because this starts at true, a property name this method does not handle adds no
            // error.
            bool isValid = true;
            string errorMessage = string.Empty;

            if (propertyName == nameof(XRaySpacing) && CurrentMineralogyTileSetParameters != null)
            {
                // With no parameters loaded, XRaySpacing is not validated.
                isValid = MineralogyTileSetParameterValidation.IsXRaySpacingValid(this.latestTileSet, CurrentMineralogyTileSetParameters.AcquisitionParameters.XRaySpacingInUm, out errorMessage);
            }

            // The non-target spacing is checked only in TwoSettingsMode; otherwise its earlier
            // error is cleared above and none is added.
            if (TwoSettingsMode && propertyName == nameof(XRaySpacingNonTarget) && CurrentMineralogyTileSetParameters != null)
            {
                INonTargetParticleParameters nonTargetParticleParameters = CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.NonTargetParticleParameters;
                if (nonTargetParticleParameters != null)
                {
                    isValid = MineralogyTileSetParameterValidation.IsXRaySpacingValid(this.latestTileSet, nonTargetParticleParameters.XRaySpacingInUm, out errorMessage);
                    // The prefix tells the non-target message apart from the target one, so a
                    // message M becomes "Non Target M".
                    errorMessage = "Non Target " + errorMessage;
                }
            }

            if (!isValid)
            {
                AddError(errorMessage, propertyName);
            }
        }
    }
}
