namespace TemApp.OneOmp.Generic.Camera
{
    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Applications.Common.Omp.Interface.Interface;
    using Rendario.Common.gen.Metadata;
    using Rendario.Imaging;
    using System;
    using TemApp.Core.Utilities.Extensions;
    using TemApp.Core.Utilities.Interfaces;
    using TemApp.OneOmp.Interfaces;
    using TemApp.OneOmp.Interfaces.CameraCapabilities;
    using TemApp.OneOmp.Extensions;
    using TemApp.OneOmp.IOM4;

    /// <summary>
    /// Implements the <see cref="ICameraDetector"/> interface for generic cameras -
    /// supporting continuous acquisition and referring to the IOM patform
    /// for single acquisition, acquiring a single frame with variable exposure time.
    /// </summary>
    public class GenericCameraDetector :
        ContinuousAcquisitionCameraDetector<IIomCameraDetector, ICameraAcqParams, ICameraContext>,
        IGenericCameraDetector
    {
        public GenericCameraDetector(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IIomCameraDetector iomCameraDetector, IRevisor<ICameraAcqParams, ICameraContext> revisor)
            : base(disposeStack, platformAccess, instrument, iomCameraDetector, revisor)
        {
        }
        
        /// <inheritdoc/>
        protected override IDisposable<ICameraContext> PrepareCameraContext(ICapCameraAcquisitionMode acquisitionMode, ICameraAcqParams acqParams)
        {
            var cameraContext = CreateCameraContext(acquisitionMode);
            
            // The context is revised for a single acquisition. The caller owns the returned
            // context and must dispose it.
            Revisor.SetParametersAndReviseContextForSingleAcquisition(acqParams, cameraContext.Object);
            return cameraContext;
        }

        /// <summary>
        /// Calls CheckAcqParametersPrerequisites and PrepareGenericAcquisitionSettings, prepares the acquisition mode
        /// and camera context and links to AcquireImage.
        /// </summary>
        protected override RawImageResult AcquireImage(ICameraAcqParams acqParams)
        {
            // The order matters: checks first, then generic camera settings, then mode and
            // context. The mode and context are disposed after the image returns, and COM errors
            // become AcquisitionException.
            return COMUtils.Try(() =>
            {
                CheckAcqParametersPrerequisites(acqParams);

                PrepareGenericAcquisitionSettings(acqParams);

                using var acquisitionMode = CreateCameraAcquisitionMode(acqParams.GetCapAcquisitionMode());
                using var cameraContext = PrepareCameraContext(acquisitionMode.Object, acqParams);
                return AcquireImage(acquisitionMode.Object, cameraContext.Object);
            }, typeof(AcquisitionException));
        }
    }
}
