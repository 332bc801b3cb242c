namespace TemApp.OneOmp.Generic.Ceta
{
    using Acquisition = Rendario.SharedObjects.Acquisition;
    using System;

    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.SharedObjects;

    using TemApp.OneOmp.Generic.Camera;
    using TemApp.OneOmp.Interfaces;

    /// <summary>
    /// Generic implementation of CETA camera detector acquisition parameters.
    /// </summary>
    public class CetaAcqParams : CameraAcqParams<IIomCetaCameraDetector, ICetaCameraDetector>, ICetaAcqParams
    {
        /// <summary>Gets the minimum number of summed frames.</summary>
        protected virtual int MinFramesSummed { get; }

        /// <summary>Gets the maximum number of summed frames.</summary>
        protected virtual int MaxFramesSummed { get; }

        /// <summary>Gets or sets the number of summed frames.</summary>
        protected virtual int FramesSummed { get; set; }

        /// <summary>Gets or sets a value indicating whether noise reduction is enabled.</summary>
        protected virtual bool NoiseReduction { get; set; }

        /// <summary>Gets or sets the readout mode.</summary>
        protected virtual ReadoutMode ReadoutMode { get; set; }

        /// <summary>Gets or sets a value indicating whether the rolling shutter is used.</summary>
        protected virtual bool RollingShutter { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CetaAcqParams"/> class.
        /// </summary>
        /// <param name="iomCameraDetector">The iom detector.</param>
        /// <param name="cameraDetector">The unified detector.</param>
        public CetaAcqParams(IIomCetaCameraDetector iomCameraDetector, ICetaCameraDetector cameraDetector)
            : base(iomCameraDetector, cameraDetector)
        {
            // Range comes from the detector and must be read before SetDefaults, which validates
            // the configured value against it.
            var framesSummedRange = this.IomCameraDetector.SupportedNumberOfCombinedSubFramesRange;
            this.MinFramesSummed = framesSummedRange.Minimum;
            this.MaxFramesSummed = framesSummedRange.Maximum;

            this.SetDefaults();
        }

        /// <inheritdoc />
        protected override void FromSharedAcquisition(Acquisition acquisitionSettings)
        {
            base.FromSharedAcquisition(acquisitionSettings);

            var cameraInput = acquisitionSettings.Camera.CameraSpecificInput;

            // With no camera-specific input, the current values, such as the configuration
            // defaults, are left unchanged.
            if (cameraInput == null)
            {
                return;
            }

            if (cameraInput.TryGetValue("CetaFramesSummed", out var framesSummedValue))
            {
                try
                {
                    // Convert.ToInt32 throws FormatException or OverflowException for bad strings
                    // or out-of-range numbers; only InvalidCastException is wrapped, and no range
                    // check is made here.
                    this.FramesSummed = Convert.ToInt32(framesSummedValue);
                }
                catch (InvalidCastException e)
                {
                    throw new InvalidOperationException("Invalid data in camera specific input (CetaFramesSummed)", e);
                }
            }

            if (cameraInput.TryGetValue("CetaNoiseReductionEnabled", out var noiseReductionEnabledValue))
            {
                try
                {
                    // Accepts bools, numbers (non-zero is true) and "True"/"False" strings; other
                    // types are wrapped as InvalidOperationException.
                    this.NoiseReduction = Convert.ToBoolean(noiseReductionEnabledValue);
                }
                catch (InvalidCastException e)
                {
                    throw new InvalidOperationException("Invalid data in camera specific input (CetaNoiseReductionEnabled)", e);
                }
            }
        }

        /// <inheritdoc />
        protected override Acquisition ToSharedAcquisition()
        {
            var acquisitionSettings = base.ToSharedAcquisition();

            // If the value is not already set by a UR elsewhere than where it is taken (UI for example),
            // set the values with ones from the acquisition parameters
            var cameraInput = acquisitionSettings.Camera.CameraSpecificInput;
            // Keys already present win; only missing keys are filled from this object's
            // current values.
            if (!cameraInput.ContainsKey("CetaFramesSummed"))
            {
                var framesSummed = this.FramesSummed;
                cameraInput["CetaFramesSummed"] = framesSummed;
            }

            if (!cameraInput.ContainsKey("CetaNoiseReductionEnabled"))
            {
                var noiseReduction = this.NoiseReduction;
                cameraInput["CetaNoiseReductionEnabled"] = noiseReduction;
            }

            return acquisitionSettings;
        }

        /// <summary>
        /// Runs from the constructor, so a bad configuration makes creating the parameters, and so
        /// GetDefaultAcqParams, throw.
        /// </summary>
        private void SetDefaults()
        {
            this.FramesSummed = AcquisitionConfigurationSection.FramesSummed;
            this.NoiseReduction = AcquisitionConfigurationSection.NoiseReduction;
            this.ReadoutMode = AcquisitionConfigurationSection.ReadoutMode;
            this.RollingShutter = AcquisitionConfigurationSection.RollingShutter;

            // Noise reduction is allowed only with a single summed frame; for example,
            // FramesSummed 2 with noise reduction on fails even if 2 is within range.
            if (this.NoiseReduction && this.FramesSummed > 1)
            {
                throw new CameraAcqParamsException("The CETA noise reduction is enabled but the FramesSummed parameter is bigger than 1.");
            }

            // Bounds are inclusive: with range 1..8, 1 and 8 pass, 0 and 9 throw.
            if (this.FramesSummed < this.MinFramesSummed || this.FramesSummed > this.MaxFramesSummed)
            {
                throw new CameraAcqParamsException(
                    $"The FramesSummed parameter is out of range; it should be between {this.MinFramesSummed} and {this.MaxFramesSummed}");
            }
        }

        ICetaCameraDetector ICetaAcqParams.CetaCameraDetector => this.CameraDetector;

        int ICetaAcqParams.MaxFramesSummed => this.MaxFramesSummed;

        int ICetaAcqParams.MinFramesSummed => this.MinFramesSummed;

        int ICetaAcqParams.FramesSummed
        {
            get => this.FramesSummed;
            // The explicit interface setters bypass the checks in SetDefaults, so values set
            // through the interface are not range-checked.
            set => this.FramesSummed = value;
        }

        bool ICetaAcqParams.NoiseReduction
        {
            get => this.NoiseReduction;
            set => this.NoiseReduction = value;
        }

        ReadoutMode ICetaAcqParams.ReadoutMode
        {
            get => this.ReadoutMode;
            set => this.ReadoutMode = value;
        }

        bool ICetaAcqParams.RollingShutter
        {
            get => this.RollingShutter;
            set => this.RollingShutter = value;
        }
    }
}
