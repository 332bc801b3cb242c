/*
 * Holds acquisition parameters for the bio quantum camera and derives the frame count from the
 * exposure time and a per-camera default frame time. GetNumberOfFrames first has the owning
 * detector revise this object, then divides and caches the result in NumberOfFrames. The explicit
 * interface members forward to inherited properties, so values set through IBioQuantumAcqParams
 * end up in the same storage the base class uses.
 */
namespace TemApp.OneOmp.Generic.Gardatra
{
    using System.Diagnostics.CodeAnalysis;
    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Applications.Common.Omp.Interface.Interface;
    using TemApp.OneOmp.Generic.Camera;

    /// <summary>
    /// This class holds bio quantum camera acquisition parameters.
    /// </summary>
    [SuppressMessage("Design", "CA1010:Collections should implement generic interface", Justification = "Use the getter if List<IDarkReference> is required.")]
    public class BioQuantumAcqParams : FractionatingAndDirectDetectionAcqParams<Interfaces.IIomBioQuantumCameraDetector, IBioQuantumCameraDetector>, IBioQuantumAcqParams
    {
        /// <inheritdoc/>
        protected override int NumberOfFrames { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BioQuantumAcqParams"/> class.
        /// </summary>
        /// <param name="iomCameraDetector">The iom gardatra cameradetector.</param>
        /// <param name="cameraDetector">The camera detector.</param>
        public BioQuantumAcqParams(Interfaces.IIomBioQuantumCameraDetector iomCameraDetector, IBioQuantumCameraDetector cameraDetector)
            : base(iomCameraDetector, cameraDetector)
        {
        }

        /// <inheritdoc/>
        protected override int GetNumberOfFrames()
        {
            // Revision runs before the exposure time is read, so the division uses whatever values
            // the revision leaves in this object.
            CameraDetector.ReviseParameters(this);
            // The division is done in decimal and the cast to int truncates, so an exposure of 1.0
            // over a frame time of 0.3 gives 3.33, stored and returned as 3; a zero frame time
            // would throw DivideByZeroException.
            return NumberOfFrames = (int)((decimal)Exposure.ExposureTime / (decimal)this.GetDefaultFrameTime());
        }

        private double GetDefaultFrameTime()
        {
            // Every camera type other than K3, K2 included, uses the K2 frame time.
            return CameraDetector.CameraType != BioQuantumCameraDetectorType.K3 ? Constants.DefaultFrameTimeK2 : Constants.DefaultFrameTimeK3;
        }

        // ReSharper disable once PossibleNullReferenceException
        IBioQuantumCameraDetector IBioQuantumAcqParams.BioQuantumCameraDetector => CameraDetector;

        bool IBioQuantumAcqParams.AlignIntegratedImage { get => AlignIntegratedImage; set => AlignIntegratedImage = value; }

        bool IBioQuantumAcqParams.ElectronCounting { get => ElectronCounting; set => ElectronCounting = value; }

        int IBioQuantumAcqParams.StoredSuperResolutionFactor { get => StoredSuperResolutionFactor; set => StoredSuperResolutionFactor = value; }
    }
}
