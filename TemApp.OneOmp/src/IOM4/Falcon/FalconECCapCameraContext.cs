using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;

using TemApp.OneOmp.IOM4.CameraCapabilities;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.IOM4.Falcon
{
    /// <summary>
    /// Represents the Falcon EC CAP camera context object.
    /// </summary>
    /// <seealso cref="CapCountingFractionatingCameraContext{TIOMCameraDetector}" />
    /// <seealso cref="IFalconECContext" />
    public class FalconECCapCameraContext : CapCountingFractionatingCameraContext<IIomFalconECCameraDetector>, IFalconECContext
    {
        /// <summary>
        /// The label is only kept in an auto-property here and does not reach the acquisition mode.
        /// </summary>
        string IFalconECContext.RecordingLabel { get; set; }

        bool IFalconECContext.RecordFinalImage
        {
            // This reads false when the mode does not support dose fraction recording, so the
            // saved integrated-image flag is never touched in that case.
            get => GetRecordFinalImage();
            set => SetRecordFinalImage(value);
        }

        /// <summary>
        /// Gets a value indicating whether this instance is saving final image.
        /// </summary>
        protected virtual bool GetRecordFinalImage() => CameraAcquisitionMode.SupportsDoseFractionRecording && CameraAcquisitionMode.DoseFractionRecording.SaveIntegratedImage;

        /// <summary>
        /// Sets a value indicating whether this instance is saving final image.
        /// </summary>
        protected virtual void SetRecordFinalImage(bool recordFinalImage)
        {
            // If the mode cannot record dose fractions, the write is silently dropped, so a
            // following read returns false whatever value was set.
            if (CameraAcquisitionMode.SupportsDoseFractionRecording == false)
            {
                return;
            }

            CameraAcquisitionMode.DoseFractionRecording.SaveIntegratedImage = recordFinalImage;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FalconECCapCameraContext" /> class.
        /// </summary>
        /// <param name="platformAccess">Reference to the platform access.</param>
        /// <param name="iomCameraDetector">The camera detector.</param>
        /// <param name="acquisitionMode">The COM acquisition.</param>
        public FalconECCapCameraContext(IPlatformAccess platformAccess, IIomFalconECCameraDetector iomCameraDetector, ICapCameraAcquisitionMode acquisitionMode)
          : base(platformAccess, iomCameraDetector, acquisitionMode)
        {
        }
    }
}
