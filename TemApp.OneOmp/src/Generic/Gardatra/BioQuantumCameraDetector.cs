/*
 * Acquires single images from a bio quantum camera. AcquireImage prepares generic settings,
 * creates an acquisition mode and a context, copies reference-image flags into the context and
 * lets the revisor revise it. It then optionally prepares offloading through an overridable hook
 * that is empty here, verifies the fractionation type when intermediate images are requested, and
 * finally acquires the image and scales the reported dose. Mode and context are wrapped in
 * SharedDisposable so they can be handed to that hook, and every exit path disposes them. COM
 * failures surface as AcquisitionException.
 */
namespace TemApp.OneOmp.Generic.Gardatra
{
    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Applications.Common.Omp.Interface.Interface;
    using Rendario.Applications.Common.Omp.Interface.Types;
    using Rendario.Applications.Common.Types;
    using Rendario.Imaging;
    using System;
    using System.Linq;
    using System.Runtime.InteropServices;
    using TemApp.Core.Utilities.Dispose;
    using TemApp.Core.Utilities.Extensions;
    using TemApp.Core.Utilities.Interfaces;
    using TemApp.OneOmp.Extensions;
    using TemApp.OneOmp.Interfaces.CameraCapabilities;

    public class BioQuantumCameraDetector : BioQuantumCameraDetectorBase
    {
        /// <inheritdoc/>
        protected override bool NeedsCountsToElectronsCalibration => CameraType == BioQuantumCameraDetectorType.K2;

        protected override bool SupportsCompression => true;

        /// <summary>
        /// Linear mode, like the counts-to-electrons calibration, is reported only for the K2 type.
        /// </summary>
        protected override bool IsLinearModeSupported => CameraType == BioQuantumCameraDetectorType.K2;

        /// <summary>
        /// Initializes a new instance of the <see cref="BioQuantumCameraDetector"/> class.
        /// </summary>
        public BioQuantumCameraDetector(IDisposeStack disposeStack, Interfaces.IPlatformAccess platformAccess, IInstrument instrument, Interfaces.IIomBioQuantumCameraDetector iomCameraDetector, IBioQuantumRevisor<IGardatraDirectDetectionCameraContext> revisor, BioQuantumCameraDetectorType bioQuantumCameraDetectorType)
            : base(disposeStack, platformAccess, instrument, iomCameraDetector, revisor, bioQuantumCameraDetectorType)
        {
        }

        /// <inheritdoc />
        protected override IDisposable<IGardatraDirectDetectionCameraContext> PrepareCameraContext(Interfaces.CameraCapabilities.ICapCameraAcquisitionMode cameraAcquisitionMode, IBioQuantumAcqParams acqParams)
        {
            IDisposable<IGardatraDirectDetectionCameraContext> context = base.PrepareCameraContext(cameraAcquisitionMode, acqParams);
            // The storage path is handed to the revisor before it revises the context further
            // down, so the revision sees the current configured path.
            Revisor.RootStoragePath = RootStoragePath;

            // The four reference-image flags are copied one to one from the fraction storage
            // parameters; without those parameters every flag is explicitly set to false.
            if (acqParams.FractionStorageParameters is not null)
            {
                context.Object.ReferenceImageSettings =
                    new ReferenceImageSettings
                    {
                        AcquireDarkReferenceImage = acqParams.FractionStorageParameters.AcquireDarkReferenceImage,
                        AcquireGainReferenceImage = acqParams.FractionStorageParameters.AcquireGainReferenceImage,
                        StoreDarkReferenceImage = acqParams.FractionStorageParameters.StoreDarkReferenceImage,
                        StoreGainReferenceImage = acqParams.FractionStorageParameters.StoreGainReferenceImage,
                    };
            }
            else
            {
                context.Object.ReferenceImageSettings = new ReferenceImageSettings
                {
                    AcquireDarkReferenceImage = false,
                    AcquireGainReferenceImage = false,
                    StoreDarkReferenceImage = false,
                    StoreGainReferenceImage = false
                };
            }

            // Revision runs last, after the base context and the reference settings are in place,
            // and works on the same context object that is returned.
            Revisor.SetParametersAndReviseContextForSingleAcquisition(acqParams, context.Object);
            return context;
        }

        /// <inheritdoc/>
        protected override RawImageResult AcquireImage(IBioQuantumAcqParams acqParams)
        {
            // Both wrappers start as null so that the null-conditional calls in the catch and
            // finally blocks also cover a failure that occurs before the wrappers are created.
            SharedDisposable<ICapCameraAcquisitionMode> sharedCameraAcquisitionMode = null;
            SharedDisposable<IGardatraDirectDetectionCameraContext> sharedContext = null;
            try
            {
                PrepareGenericAcquisitionSettings(acqParams);
                sharedCameraAcquisitionMode = new(CreateCameraAcquisitionMode(acqParams.GetCapAcquisitionMode()));
                sharedContext = new(PrepareCameraContext(sharedCameraAcquisitionMode.Object, acqParams));

                // Note, that preview acquisitions do not contain a FractionStorageParameter.
                // Therefore, offloading is not prepared in this situation.
                if (acqParams.FractionStorageParameters is not null)
                {
                    // Offloading is prepared after the context is revised and before acquisition;
                    // the default implementation of this hook does nothing.
                    PrepareOffloadingWithContext(acqParams, sharedCameraAcquisitionMode, sharedContext);
                }

                if (acqParams.Readout.IntermediateImages)
                {
                    Revisor.VerifyFractionationType(this, acqParams.FractionationType, CameraType.ToString());
                }

                var result = AcquireImage(sharedCameraAcquisitionMode.Object, sharedContext.Object);
                // The dose is adjusted with the same context the image was acquired with, so its
                // counting, super-resolution and binning settings match the image.
                AdjustDose(result, sharedContext.Object);
                return result;
            }
            catch (COMException ex)
            {
                // On failure the wrappers are force disposed first; the finally block then still
                // calls Dispose on them.
                sharedCameraAcquisitionMode?.ForceDispose();
                sharedContext?.ForceDispose();

                // A COM message containing the given hr text throws its own AcquisitionException
                // naming DigitalMicrograph, so the generic wrapping below is skipped.
                ReThrowWhenDigitalMicrographActive(ex);

                // Enrich error message with additional informations about error origin.
                string message = string.IsNullOrEmpty(ex.Message) ? "Error while acquiring CCD image. " : ex.Message;
                // An empty COM message is replaced by a fixed fallback text, and the COM exception
                // is kept as the inner exception.
                throw new AcquisitionException(message, ex);
            }
            catch // no exception expected (cleanup code required)
            {
                sharedCameraAcquisitionMode?.ForceDispose();
                sharedContext?.ForceDispose();
                // Any other exception is rethrown with a bare throw, so its original stack trace
                // is kept.
                throw;
            }
            finally
            {
                sharedCameraAcquisitionMode?.Dispose();
                sharedContext?.Dispose();
            }
        }

        /// <summary>
        /// Processes the image.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <param name="context">The camera context for counting multiplication.</param>
        protected override void ProcessImage(RawImage image, IGardatraDirectDetectionCameraContext context)
        {
            // In electron counting with a stored super-resolution factor above 1, every pixel is
            // multiplied in place by the factor squared; a factor of 2 multiplies values by 4, and
            // a factor of 1 leaves the image unchanged.
            if (context.ElectronCounting && context.StoredSuperResolutionFactor > 1)
            {
                RIPL.Basic.Multiply(image, context.StoredSuperResolutionFactor * context.StoredSuperResolutionFactor, image);
            }
        }

        /// <summary>
        /// This method needs to be overriden. Therefore, no base call is required but when additional behavior is required its might be required.
        /// </summary>
        /// <param name="bioQuantumAcqParams">BioQuantumAcqParams.</param>
        /// <param name="sharedCameraAcquisitionMode">SharedCameraAcquisitionMode containing DetectionStartDelay.</param>
        /// <param name="sharedContext">SharedContext.</param>
        public virtual void PrepareOffloadingWithContext(IBioQuantumAcqParams bioQuantumAcqParams, ISharedDisposable<ICapCameraAcquisitionMode> sharedCameraAcquisitionMode, ISharedDisposable<IGardatraDirectDetectionCameraContext> sharedContext)
        {
        }

        /// <summary>
        /// Scales the dose by the same super-resolution square as ProcessImage and then by both
        /// binning components; with factor 2 and binning 2 by 2 the dose grows 4 × 2 × 2 = 16
        /// times. A null dose is left untouched.
        /// </summary>
        private static void AdjustDose(IRawImageResult result, IGardatraDirectDetectionCameraContext context)
        {
            if (result.Dose == null)
            {
                return;
            }

            if (context.ElectronCounting && context.StoredSuperResolutionFactor > 1)
            {
                int resolutionFactor = context.StoredSuperResolutionFactor;
                result.Dose *= resolutionFactor * resolutionFactor;
            }

            // Binning is applied in every case, counting or not; a binning of 1 by 1 leaves the
            // dose as it is.
            result.Dose *= context.PixelBinning.X;
            result.Dose *= context.PixelBinning.Y;
        }

        private static void ReThrowWhenDigitalMicrographActive(Exception comException)
        {
            if (comException.Message.Contains("hr=0x8004ffff"))
            {
                throw new AcquisitionException($"View in DigitalMicrograph is active", comException);
            }
        }
    }
}
