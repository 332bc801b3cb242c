/*
 * Edits the particle-acquisition threshold and the size-based particle filter of the current tile
 * set's processing parameters. The filter has a size metric plus a minimum and a maximum size in
 * micrometres, each with its own enable flag. Each stored-value getter falls back to a fixed
 * default when no parameters are loaded, and each setter then ignores assignments; otherwise
 * setters store the value and call NotifyPrimaryPropertyChanged. UpdateUI re-announces all values
 * and the derived metric flags, then validates the threshold, the metric and both sizes. Validate
 * clears the property's old error and records the message from the matching
 * MineralogyTileSetParameterValidation check when it fails.
 */
using Maps.Mineralogy.Plugin.Common.Enums;
using Maps.Mineralogy.Plugin.Common.TileSetParameters;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Validation;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.Common;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.TerminateFilterParticles
{
    public class TerminateFilterParticlesViewModel : BaseAcquisitonParameterViewModel
    {
        public bool ParticleAcquisitionThresholdEnabled
        {
            get
            {
                // Defaults without parameters: threshold disabled, metric None, both filter sizes
                // enabled, and the numeric values taken from the MineralogyProcessingParameters
                // defaults.
                if (this.CurrentMineralogyTileSetParameters == null)
                    return false;
                return this.CurrentMineralogyTileSetParameters.ProcessingParameters.ParticleAcquisitionThresholdEnabled;
            }
            set
            {
                if (this.CurrentMineralogyTileSetParameters == null)
                    return;
                this.CurrentMineralogyTileSetParameters.ProcessingParameters.ParticleAcquisitionThresholdEnabled = value;
                this.NotifyPrimaryPropertyChanged();
            }
        }

        public int ParticleAcquisitionThreshold
        {
            get
            {
                if (this.CurrentMineralogyTileSetParameters == null)
                    return MineralogyProcessingParameters.DefaultParticleAcquisitionThreshold;
                return this.CurrentMineralogyTileSetParameters.ProcessingParameters.ParticleAcquisitionThreshold;
            }
            set
            {
                if (this.CurrentMineralogyTileSetParameters == null)
                    return;
                this.CurrentMineralogyTileSetParameters.ProcessingParameters.ParticleAcquisitionThreshold = value;
                this.NotifyPrimaryPropertyChanged();
            }
        }

        /// <summary>
        /// All enum values including None, read once through Enum.GetValues, as the list of choices
        /// the view can offer.
        /// </summary>
        public SizeMetric[] SizeMetrics { get; } = (SizeMetric[])System.Enum.GetValues(typeof(SizeMetric));

        public SizeMetric SizeMetric
        {
            get
            {
                if (this.CurrentMineralogyTileSetParameters == null)
                    return SizeMetric.None;
                return this.CurrentMineralogyTileSetParameters.ProcessingParameters.SizeMetric;
            }
            set
            {
                if (this.CurrentMineralogyTileSetParameters == null)
                    return;
                this.CurrentMineralogyTileSetParameters.ProcessingParameters.SizeMetric = value;
                this.NotifyPrimaryPropertyChanged();
            }
        }

        /// <summary>
        /// Derived flags: e.g. None makes all three false, PixelArea makes selected and area true,
        /// and any other metric counts as a length metric.
        /// </summary>
        public bool IsSizeMetricSelected => this.SizeMetric != SizeMetric.None;

        public bool IsAreaMetricSelected => this.SizeMetric == SizeMetric.PixelArea;

        public bool IsLengthMetricSelected => this.IsSizeMetricSelected && !this.IsAreaMetricSelected;


        public bool IsMinFilterSizeEnabled
        {
            get
            {
                if (this.CurrentMineralogyTileSetParameters == null)
                    return true;
                return this.CurrentMineralogyTileSetParameters.ProcessingParameters.IsMinFilterSizeEnabled;
            }
            set
            {
                if (this.CurrentMineralogyTileSetParameters == null)
                    return;
                this.CurrentMineralogyTileSetParameters.ProcessingParameters.IsMinFilterSizeEnabled = value;
                this.NotifyPrimaryPropertyChanged();
            }
        }

        public double MinFilterSizeInUm    
        {
            get
            {
                if (this.CurrentMineralogyTileSetParameters == null)
                    return MineralogyProcessingParameters.DefaultMinFilterSizeInUm;
                return this.CurrentMineralogyTileSetParameters.ProcessingParameters.MinFilterSizeInUm;
            }
            set
            {
                if (this.CurrentMineralogyTileSetParameters == null)
                    return;
                this.CurrentMineralogyTileSetParameters.ProcessingParameters.MinFilterSizeInUm = value;
                this.NotifyPrimaryPropertyChanged();
            }
        }


        public bool IsMaxFilterSizeEnabled
        {
            get
            {
                if (this.CurrentMineralogyTileSetParameters == null)
                    return true;
                return this.CurrentMineralogyTileSetParameters.ProcessingParameters.IsMaxFilterSizeEnabled;
            }
            set
            {
                if (this.CurrentMineralogyTileSetParameters == null)
                    return;
                this.CurrentMineralogyTileSetParameters.ProcessingParameters.IsMaxFilterSizeEnabled = value;
                this.NotifyPrimaryPropertyChanged();
            }
        }

        public double MaxFilterSizeInUm
        {
            get
            {
                if (this.CurrentMineralogyTileSetParameters == null)
                    return MineralogyProcessingParameters.DefaultMaxFilterSizeInUm;
                return this.CurrentMineralogyTileSetParameters.ProcessingParameters.MaxFilterSizeInUm;
            }
            set
            {
                if (this.CurrentMineralogyTileSetParameters == null)
                    return;
                this.CurrentMineralogyTileSetParameters.ProcessingParameters.MaxFilterSizeInUm = value;
                this.NotifyPrimaryPropertyChanged();
            }
        }

        public override void UpdateUI()
        {
            // The derived metric flags have no setters of their own, so they are re-announced here
            // together with the stored values.
            this.OnPropertyChanged("ParticleAcquisitionThreshold");
            this.OnPropertyChanged("ParticleAcquisitionThresholdEnabled");
            this.OnPropertyChanged("SizeMetric");
            this.OnPropertyChanged("IsSizeMetricSelected");
            this.OnPropertyChanged("IsLengthMetricSelected");
            this.OnPropertyChanged("IsAreaMetricSelected");
            this.OnPropertyChanged("MinFilterSizeInUm");
            this.OnPropertyChanged("IsMinFilterSizeEnabled");
            this.OnPropertyChanged("MaxFilterSizeInUm");
            this.OnPropertyChanged("IsMaxFilterSizeEnabled");
            // Validation runs after the notifications. The three size checks dereference the
            // parameters without a null check, so UpdateUI expects parameters to be loaded.
            Validate("ParticleAcquisitionThreshold");
            Validate("SizeMetric");
            Validate("MinFilterSizeInUm");
            Validate("MaxFilterSizeInUm");
        }

        protected override void Validate(string propertyName)
        {
            // Any earlier error for this property is cleared first, so a property that now passes,
            // or has no matching check, ends up with no error.
            this.ClearError(propertyName);
            var valid = true;
            var errorAggregateMessage = string.Empty;

            // The threshold is checked only while it is enabled; when it is disabled, valid stays
            // true and the cleared error is not replaced.
            if (this.ParticleAcquisitionThresholdEnabled && propertyName == "ParticleAcquisitionThreshold")
            {
                valid = MineralogyTileSetParameterValidation.IsParticleAcquisitionThresholdValid(this.ParticleAcquisitionThresholdEnabled, this.ParticleAcquisitionThreshold, out errorAggregateMessage);
            }
            // Property names are matched by string, so at most one branch runs and sets valid and
            // the message; callers must pass the exact property names.
            if (propertyName == "SizeMetric")
            {
                // Checks the metric together with both enable flags and both sizes, so the min and
                // max settings are judged as a pair.
                valid = MineralogyTileSetParameterValidation.AreFilterSizesValid(this.CurrentMineralogyTileSetParameters.ProcessingParameters.SizeMetric, this.CurrentMineralogyTileSetParameters.ProcessingParameters.IsMinFilterSizeEnabled, this.CurrentMineralogyTileSetParameters.ProcessingParameters.IsMaxFilterSizeEnabled, this.CurrentMineralogyTileSetParameters.ProcessingParameters.MinFilterSizeInUm, this.CurrentMineralogyTileSetParameters.ProcessingParameters.MaxFilterSizeInUm, out errorAggregateMessage);
            }
            if (propertyName == "MinFilterSizeInUm")
            {
                // Checks the minimum size alone against the metric and its own enable flag; the
                // maximum branch below does the same for the maximum.
                valid = MineralogyTileSetParameterValidation.IsFilterSizeValid(this.CurrentMineralogyTileSetParameters.ProcessingParameters.SizeMetric, this.CurrentMineralogyTileSetParameters.ProcessingParameters.IsMinFilterSizeEnabled, this.CurrentMineralogyTileSetParameters.ProcessingParameters.MinFilterSizeInUm, out errorAggregateMessage);
            }
            if (propertyName == "MaxFilterSizeInUm")
            {
                valid = MineralogyTileSetParameterValidation.IsFilterSizeValid(this.CurrentMineralogyTileSetParameters.ProcessingParameters.SizeMetric, this.CurrentMineralogyTileSetParameters.ProcessingParameters.IsMaxFilterSizeEnabled, this.CurrentMineralogyTileSetParameters.ProcessingParameters.MaxFilterSizeInUm, out errorAggregateMessage);
            }
            if (!valid)
            {
                // The message comes from the check's out parameter and is attached to the property
                // being validated.
                this.AddError(errorAggregateMessage, propertyName);
            }
        }

        /// <summary>
        /// Passes the validation service to the base class; no other setup happens here.
        /// </summary>
        public TerminateFilterParticlesViewModel(IMineralogyTileSetParameterValidation mineralogyTileSetParameterValidation) : base(mineralogyTileSetParameterValidation)
        {
        }
    }
}
