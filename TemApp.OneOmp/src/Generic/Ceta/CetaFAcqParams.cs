/*
 * Holds acquisition parameters for a fractionating CETA camera on top of the shared fractionating
 * base. The frame count is not set directly; the owning detector works it out when it revises its
 * context against these parameters. The explicit interface members expose the detector and the
 * integrated-image alignment flag.
 */
namespace TemApp.OneOmp.Generic.Ceta
{
    using Rendario.Applications.Common.Omp.Interface;

    using TemApp.OneOmp.Generic.Camera;
    using TemApp.OneOmp.Interfaces;

    using ICetaFCameraDetector = Rendario.Applications.Common.Omp.Interface.Interface.ICetaFCameraDetector;
    using IOmpCetaFAcqParams = Rendario.Applications.Common.Omp.Interface.Interface.ICetaFAcqParams;

    /// <summary>
    /// Generic implementation of Ceta fractionating camera acquisition parameters.
    /// </summary>
    public class CetaFAcqParams : FractionatingAcqParams<IIomCetaFCameraDetector, ICetaFCameraDetector>, IOmpCetaFAcqParams
    {
        /// <inheritdoc />
        protected override int NumberOfFrames { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CetaFAcqParams"/> class.
        /// </summary>
        public CetaFAcqParams(IIomCetaFCameraDetector iomCameraDetector, ICetaFCameraDetector cameraDetector)
            : base(iomCameraDetector, cameraDetector)
        {
        }

        /// <inheritdoc />
        protected override int GetNumberOfFrames()
        {
            // Each call asks the detector again and stores the result in NumberOfFrames, so that
            // property keeps the last value the detector revised.
            return this.NumberOfFrames = this.CameraDetector.ReviseContextAndGetNumberOfFrames(this);
        }

        /// <summary>
        /// The explicit interface members expose the inherited detector and the
        /// AlignIntegratedImage flag without adding any state.
        /// </summary>
        ICetaFCameraDetector IOmpCetaFAcqParams.CetaFCameraDetector => this.CameraDetector;

        bool IOmpCetaFAcqParams.AlignIntegratedImage
        {
            get => this.AlignIntegratedImage;
            set => this.AlignIntegratedImage = value;
        }
    }
}
