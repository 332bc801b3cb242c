using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;

using TemApp.Core.Utilities;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.IOM4.Camera;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.Falcon
{
    /// <summary>
    /// Represents the Falcon EC camera context object.
    /// </summary>
    /// <seealso cref="CameraContext{TIOMCameraDetector,TIOMCameraContext}" />
    /// <seealso cref="IFalconECContext" />
    public class FalconECCameraContext : CameraContext<IIomFalconECCameraDetector, IomAcquisitionCameraRCW.IFalconECContext>, IFalconECContext
    {
        /// <summary>
        /// Each explicit interface member forwards to a protected virtual property, so a subclass
        /// can override the behavior.
        /// </summary>
        bool ICountingCameraContext.ElectronCounting
        {
            get => ElectronCounting;
            set => ElectronCounting = value;
        }

        bool IFractionatingCameraContext.AlignIntegratedImage
        {
            get => AlignIntegratedImage;
            set => AlignIntegratedImage = value;
        }

        /// <summary>
        /// Reads convert the IOM fractionation type to the OMP type, and writes convert it the
        /// other way.
        /// </summary>
        IFractionationType IFractionatingCameraContext.Fractionation
        {
            get => Fractionation;
            set => Fractionation = value;
        }

        IImageStorageParameters IFractionatingCameraContext.FractionStorageParameters
        {
            get => FractionStorageParameters;
            set => FractionStorageParameters = value;
        }

        int IFractionatingCameraContext.NumberOfFrames => NumberOfFrames;

        /// <summary>
        /// Compression is always reported as off for this context.
        /// </summary>
        bool IFractionatingCameraContext.CompressionEnabled => false;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is electron counting.
        /// </summary>
        protected virtual bool ElectronCounting
        {
            // These accessors read and write the COM object directly, with no dispatcher and no
            // caching.
            get => IOMCameraContext.ElectronCounting;
            set => IOMCameraContext.ElectronCounting = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [align integrated image].
        /// </summary>
        protected virtual bool AlignIntegratedImage
        {
            get => IOMCameraContext.AlignIntegratedImage;
            set => IOMCameraContext.AlignIntegratedImage = value;
        }

        /// <summary>
        /// Gets the fractionation.
        /// </summary>
        protected virtual IFractionationType Fractionation
        {
            get => IOMCameraContext.Fractionation.ToOmpFractionationType();
            set
            {
                // The converted IOM object is disposed as soon as it has been assigned. A null
                // result from the conversion assigns null to the COM property.
                using (var disposableValue = value.ToIomFractionationType())
                {
                    IOMCameraContext.Fractionation = disposableValue?.Object;
                }
            }
        }

        /// <summary>
        /// Gets the frame storage parameters.
        /// </summary>
        protected virtual IImageStorageParameters FractionStorageParameters { get; set; }

        /// <summary>
        /// Gets the number of frames of acquisition.
        /// </summary>
        /// <returns>Number of frames to acquire or how many have been acquired.</returns>
        protected virtual int NumberOfFrames => IOMCameraContext.GetNumberOfFrames();


        /// <summary>
        /// Gets or sets the recording label.
        /// </summary>
        /// <value>The string to identify the recording.</value>
        protected virtual string RecordingLabel
        {
            get => IOMCameraContext.RecordingLabel;
            set => IOMCameraContext.RecordingLabel = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is saving final image.
        /// </summary>
        protected virtual bool RecordFinalImage
        {
            get => IOMCameraContext.RecordFinalImage;
            set => IOMCameraContext.RecordFinalImage = value;
        }

        string IFalconECContext.RecordingLabel
        {
            get => RecordingLabel;
            set => RecordingLabel = value;
        }

        bool IFalconECContext.RecordFinalImage
        {
            get => RecordFinalImage;
            set => RecordFinalImage = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FalconECCameraContext"/> class.
        /// </summary>
        /// <param name="platformAccess">Reference to the platform access.</param>
        /// <param name="iomCameraDetector">The OMP camera detector.</param>
        /// <param name="iomCameraContext">The OMP camera context.</param>
        /// <param name="releaseContext">if set to <c>true</c> release the COM object in Dispose method.</param>
        public FalconECCameraContext(IPlatformAccess platformAccess, IIomFalconECCameraDetector iomCameraDetector, IomAcquisitionCameraRCW.IFalconECContext iomCameraContext, bool releaseContext = true)
          : base(platformAccess, iomCameraDetector, iomCameraContext, releaseContext) { }
    }
}
