namespace TemApp.OneOmp.Generic.Pillar
{
    using Rendario;
    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Applications.Common.Omp.Interface.Interface;
    using Rendario.SharedObjects;
    using TemApp.Core.Utilities.Extensions;

    /// <summary>
    /// Provides a wrapper around the Magnification COM class.
    /// </summary>
    /// <seealso cref="IMagnification" />
    public sealed class Magnification : IMagnification
    {
        /// <summary>
        /// Gets the value assigned for calibration.
        /// </summary>
        public object IOMSource { get; set; }

        /// <summary>
        /// Gets the xml index for this magnification when written to.
        /// </summary>
        public uint Index { get; set; }

        /// <summary>
        /// Describes the configured OL mode used for this magnification value.
        /// </summary>
        public ObjectiveLensMode ObjectiveLensMode { get; set; }

        /// <summary>
        /// Describes the theoretical or nominal value of the magnification.
        /// </summary>
        public double NominalMagnification { get; set; }

        /// <summary>
        /// Describes the value presented for the magnification after calibration
        /// and inclusion of any optical rotation.
        /// </summary>
        public double DisplayValue { get; set; }

        /// <summary>
        /// Tells whether the magnification has been calibrated.
        /// </summary>
        public bool IsCalibrated { get; set; }

        /// <summary>
        /// Describes the actual magnification.
        /// </summary>
        public double CalibratedMagnification { get; set; }

        /// <summary>
        /// Gets the angle of the image rotation. Clockwise rotation is returned as a positive value.
        /// </summary>
        public double ImageRotation { get; set; }

        /// <summary>
        /// Describes the relationship that the magnification has to the optical settings that may or
        /// may not be enabled.
        /// </summary>
        public OpticalSubMode OpticalSubMode { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Magnification"/> class.
        /// </summary>
        /// <param name="iomSource">The value needed for IOM Calibration.</param>
        public Magnification(object iomSource)
        {
            // Null is rejected because MagnificationBuffer.Dispose releases every IOMSource
            // without a null check.
            this.IOMSource = iomSource.ThrowWhenNull(nameof(iomSource));
        }
    }
}
