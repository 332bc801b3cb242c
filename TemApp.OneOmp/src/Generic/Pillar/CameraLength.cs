namespace TemApp.OneOmp.Generic.Pillar
{
    using Rendario;
    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Applications.Common.Omp.Interface.Interface;
    using Rendario.SharedObjects;
    using TemApp.Core.Utilities.Extensions;

    /// <summary>
    /// Provides a wrapper around the CameraLength COM class.
    /// </summary>
    /// <seealso cref="ICameraLength" />
    public sealed class CameraLength : ICameraLength
    {
        /// <summary>
        /// Gets the value assigned for calibration.
        /// </summary>
        public object IOMSource { get; }

        /// <summary>
        /// Gets or sets the zero based mapping key for the given buffer construction.
        /// </summary>
        /// <value>
        /// The index of the CL in the buffer construction.
        /// </value>
        public uint Index { get; set; }

        /// <summary>
        /// Describes the configured OL mode..
        /// </summary>
        public ObjectiveLensMode ObjectiveLensMode { get; set; }

        /// <summary>
        /// Describes the theoretical value of the Constructed CL.
        /// </summary>
        public double NominalCameraLength { get; set; }

        /// <summary>
        /// Gets the display value.  This value includes CL scale rotation reporting and Display calibration data.
        /// </summary>
        public double DisplayValue { get; set; }

        /// <summary>
        /// Gets whether or not the Battery settings that relate to display of the CL have been calibrated.
        /// </summary>
        public bool IsCalibrated { get; set; }

        /// <summary>
        /// Gets the Calibrated Camera Length.
        /// </summary>
        public double CalibratedCameraLength { get; set; }

        /// <summary>
        /// Gets the Clockwise angle between diffraction pattern and image.
        /// </summary>
        public double DiffractionPatternRotation { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CameraLength"/> class.
        /// </summary>
        /// <param name="iomSource">The value needed for IOM Calibration.</param>
        public CameraLength(object iomSource)
        {
            // A null source is rejected here because CameraLengthBuffer.Dispose calls
            // ReleaseCOMInstance on every IOMSource without checking for null.
            this.IOMSource = iomSource.ThrowWhenNull(nameof(iomSource));
        }
    }
}
