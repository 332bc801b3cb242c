/*
 * Exposes Falcon EC acquisition parameters through IFalconECAcqParams, built on the shared
 * fractionating and direct-detection parameter base. The frame count comes from asking the camera
 * detector to revise its context against these parameters. The explicit interface members forward
 * to the inherited properties.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using TemApp.OneOmp.Generic.Camera;
using TemApp.OneOmp.Interfaces;
using IFalconECCameraDetector = Rendario.Applications.Common.Omp.Interface.IFalconECCameraDetector;

namespace TemApp.OneOmp.Generic.Falcon
{
    public class FalconECAcqParams :
        FractionatingAndDirectDetectionAcqParams<IIomFalconECCameraDetector, IFalconECCameraDetector>, IFalconECAcqParams
    {
        protected override int NumberOfFrames { get; set; }

        public FalconECAcqParams(
            IIomFalconECCameraDetector iomCameraDetector,
            IFalconECCameraDetector cameraDetector)
            :base(iomCameraDetector, cameraDetector)
        {
        }

        /// <summary>
        /// The assignment expression stores the detector's answer in NumberOfFrames and also
        /// returns it, so the property keeps the last revised count.
        /// </summary>
        protected override int GetNumberOfFrames() =>
            NumberOfFrames = CameraDetector.ReviseContextAndGetNumberOfFrames(this);

        IFalconECCameraDetector IFalconECAcqParams.FalconECCameraDetector => CameraDetector;

        bool IFalconECAcqParams.AlignIntegratedImage { get => AlignIntegratedImage; set => AlignIntegratedImage = value; }

        bool IFalconECAcqParams.ElectronCounting { get => ElectronCounting; set => ElectronCounting = value; }

        int IFalconECAcqParams.StoredSuperResolutionFactor { get => StoredSuperResolutionFactor; set => StoredSuperResolutionFactor = value; }
    }
}
