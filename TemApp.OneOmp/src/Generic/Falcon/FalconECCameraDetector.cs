using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.Generic.Camera;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using TemApp.OneOmp.IOM4;
using TemApp.OneOmp.Interfaces;
using StorageServerWrapper.Shared;
using StorageServerWrapper.Shared.Utilities;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Applications.Common.Types;
using Rendario.Common.gen.Metadata;
using Omp.Shared.DMP;
using Rendario.Applications.Common.Omp;
using TemApp.OneOmp.Generic.Falcon;

namespace TemApp.OneOmp.Generic.Falcon
{
    /// <summary>
    /// This class represents Falcon EC camera detector specific data and methods.
    /// </summary>
    public class FalconECCameraDetector
        : CameraDetectorBase<IIomFalconECCameraDetector, IFalconECAcqParams, IFalconECContext, IRevisor<IFalconECAcqParams, IFalconECContext>>,
          IFalconECCameraDetector
          , ICounting
    {

        /// <summary>
        /// Factory interface for storage server. This detector
        /// is capable to handle more than one storage server connections.
        /// </summary>
        private StorageServerClientMultiCamera StorageServerClient
        {
            get
            {
                // Built once and cached, so every acquisition shares a single multi-camera client
                // keyed by this detector's name.
                return CacheProperty(() =>
                    new StorageServerClientMultiCamera(
                        new StorageServerFactoryMultiCamera(),
                        Name));
            }
        }

        /// <summary>
        /// Gets the type of the camera.
        /// </summary>
        FalconEcCameraDetectorType IFalconECCameraDetector.CameraType
        {
            get { return CameraType; }
        }

        /// <summary>
        /// Gets the type of the camera.
        /// </summary>
        protected FalconEcCameraDetectorType CameraType { get; }
        
        /// <summary>
        /// Optimal catching dose for currents model.
        /// </summary>
        double IFalconECCameraDetector.OptimalECDoseRate { get { return OptimalECDoseRate; } }

        bool IFractionating.SupportsEquidistantFractionation
        {
            get { return SupportsEquidistantFractionation; }
        }

        /// <summary>
        /// Gets a value indicating whether this detector support equidistant fractionation.
        /// </summary>
        protected virtual bool SupportsEquidistantFractionation
        {
            get
            {
                // Equidistant fractionation also requires the EC camera type, even when the IOM
                // reports support for it.
                return (CameraType == FalconEcCameraDetectorType.FalconECCamera)
                       && IomCameraDetector.SupportsEquidistantFractionation;
            }
        }
        
        bool IFractionating.SupportsVaridistantFractionation
        {
            get { return SupportsVaridistantFractionation; }
        }


        /// <summary>
        /// Gets a value indicating whether mode is supported varidistant fractionation.
        /// </summary>
        protected virtual bool SupportsVaridistantFractionation
        {
            get { return IomCameraDetector.SupportsVaridistantFractionation; }
        }

        /// <summary>
        /// gets a value indicating whether this detector supports EER fractionation
        /// </summary>
        bool IFractionating.SupportsEerFractionation
        {
            get { return SupportsEerFractionation; }
        }

        /// <summary>
        /// gets a value indicating whether this detector supports EER fractionation
        /// </summary>
        protected virtual bool SupportsEerFractionation
        {
            get
            {
                // EER fractionation, like equidistant fractionation, is limited to the EC camera
                // type.
                return (CameraType == FalconEcCameraDetectorType.FalconECCamera) &&
                       IomCameraDetector.SupportsEerFractionation;
            }
        }

        /// <summary>
        /// Maximum number of fractions (EPU maximum for equidistant fractionation).
        /// </summary>
        int IFractionating.MaximumNumberOfDoseFractions
        {
            get { return MaximumNumberOfDoseFractions; }
        }

        /// <summary>
        /// Maximum number of fractions (EPU maximum for equidistant fractionation).
        /// </summary>
        protected virtual int MaximumNumberOfDoseFractions
        {
            get { return IomCameraDetector.MaximumNumberOfDoseFractions; }
        }

        /// <summary>
        /// Frame time in seconds.
        /// </summary>
        double IFractionating.FrameTime { get { return FrameTime; } }
        
        /// <summary>
        /// Frame time (seconds)
        /// </summary>
        protected virtual double FrameTime
        {
            // This base class has no frame time; a derived class must override this or the
            // property throws.
            get { throw new NotSupportedException(); }
        }

        int IFractionating.MultiplierForAlignedFractions
        {
            get { return MultiplierForAlignedFractions; }
        }

        protected virtual int MultiplierForAlignedFractions
        {
            get
            {
                // The EC camera aligns fractions one to one; every other type uses the shared
                // Falcon EC multiplier.
                if (CameraType == FalconEcCameraDetectorType.FalconECCamera)
                    return 1;

                return Constants.FalconECMultiplierForAlignedFractions;
            }
        }

        void IFractionating.SaveIntermediateImagesDefinition(ISubFrameParams subframeParams)
        {
            SaveIntermediateImagesDefinition(subframeParams);
        }

        string IFractionating.IntermediateImagesStorageLocation
        {
            get
            {
                return IntermediateImagesStorageLocation;
            }
            set
            {
                IntermediateImagesStorageLocation = value;
            }
        }

        protected virtual string IntermediateImagesStorageLocation
        {
            // Both accessors throw unless a derived class overrides them.
            get { throw new NotSupportedException(); } 
            set { throw new NotSupportedException(); } 
        }

        SetupVerResult IFractionating.VerifyFractions(ICameraAcqParams acqParams,
            out IVaridistantFractionation varidistantFractionation)
        {
            // Item1 is the verification result and Item2 the revised varidistant settings, which
            // may be null.
            var result = VerifyFractions(acqParams);
            varidistantFractionation = result.Item2;
            return result.Item1;
        }

        bool ICounting.IsLinearModeSupported
        {
            get { return IsLinearModeSupported; }
        }

        protected virtual bool IsLinearModeSupported
        {
            // Linear mode is supported by default; a derived class returns false to force counting
            // in PrepareCameraContext.
            get { return true; }
        }


        #region ICounting members

        bool ICounting.SupportsOptimalConversionRange
        {
            get { return IomCameraDetector.SupportsOptimalConversionRange; }
        }

        RangeData<double> ICounting.OptimalConversionRange
        {
            get { return IomCameraDetector.OptimalConversionRange; }
        }        

        #endregion

        /// <summary>
        /// Gets a value indicating whether image can be aligned
        /// with respect to a reference image.
        /// </summary>
        protected override bool IsAlignIntegratedImageSupported
        {
            get
            {
                // Only the model with this commercial name lacks alignment of the integrated
                // image.
                return CommercialName != Constants.CommercialNameFalconC;
            }

        }

        /// <summary>
        /// This camera detector supports asynchronous acquisition, if this property
        /// evaluates to true.
        /// </summary>
        protected override bool SupportsAsyncAcquisition
        {
            get
            {
                // Cached on first read. Async acquisition needs the EC camera type, the
                // capabilities support and one of two commercial models; a change after first read
                // is not picked up.
                return CacheProperty(() =>
                    (CameraType == FalconEcCameraDetectorType.FalconECCamera)
                    && IomCameraDetector.SupportsCapabilities
                    && ((CommercialName == Constants.CommercialNameFalcon4i) ||
                        (CommercialName == Constants.CommercialNameFalcon5))
                    );
            }
        }

        /// <summary>
        /// Gets a value indicating whether this detector supports compression.
        /// Compression is only available for dose fractionation images.
        /// </summary>
        protected override bool SupportsCompression
        {
            // Compression applies only to dose fraction images, so it requires equidistant
            // fractionation as well as LZW TIFF support.
            get { return SupportsEquidistantFractionation && IomCameraDetector.SupportsTiffLzwFileFormat; }
        }

        /// <summary>
        /// Optimal dose rate for electron counting.
        /// </summary>
        protected virtual double OptimalECDoseRate
        {
            get { return Constants.FalconECOptimalECDoseRate; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FalconECCameraDetector"/> class.
        /// </summary>
        /// <param name="disposeStack">Stack of dispose actions associated with this class. Needed for not leaking the resources.</param>
        /// <param name="platformAccess">platform access interface.</param>
        /// <param name="instrument">The instrument.</param>
        /// <param name="iomCameraDetector">The iom camera detector interface.</param>
        /// <param name="revisor">Revisor object.</param>
        /// <param name="cameraType">Type of the camera.</param>
        public FalconECCameraDetector(
            IDisposeStack disposeStack,
            IPlatformAccess platformAccess,
            IInstrument instrument,
            IIomFalconECCameraDetector iomCameraDetector,
            IRevisor<IFalconECAcqParams, IFalconECContext> revisor,
            FalconEcCameraDetectorType cameraType)
            : base(disposeStack, platformAccess, instrument, iomCameraDetector, revisor)
        {
            CameraType = cameraType;
        }

        /// <summary>
        /// Gets the default camera acquisition parameters for OMP interface.
        /// </summary>
        /// <returns>Default acquisition parameters.</returns>
        protected override ICameraAcqParams GetDefaultAcqParams()
        {
            IFalconECAcqParams acqParams = new FalconECAcqParams(IomCameraDetector, this);
            // A stored super-resolution factor of 1 means frames are stored at native resolution
            // by default.
            acqParams.StoredSuperResolutionFactor = 1;
            return acqParams;
        }

        /// <summary>
        /// Revises the given parameters.
        /// </summary>
        /// <param name="acqParameters">The acq parameters.</param>
        protected override void ReviseParameters(IFalconECAcqParams acqParameters)
        {
            COMUtils.Try(() =>
            {
                using (var iomCameraAcquisitionMode = CreateCameraAcquisitionMode(acqParameters.GetCapAcquisitionMode())
                    )
                using (IDisposable<IFalconECContext> falconECContext =
                       IomCameraDetector.CreateFalconECContext(iomCameraAcquisitionMode.Object))
                {
                    // Alignment is switched off up front on models that lack it, so the revisor
                    // does not keep a request the hardware will reject.
                    if (!IsAlignIntegratedImageSupported)
                    {
                        acqParameters.AlignIntegratedImage = false;
                    }

                    // The false flag is passed unchanged to the revisor; this method revises
                    // parameters only and does not start an acquisition.
                    Revisor.ReviseParameters(acqParameters, falconECContext.Object, false);
                }
            }, typeof(CameraDetectorException),
                x => $"Error while revising parameters ({x.OverrideCOMMessage("ReviseParameters")}).");
        }

        /// <summary>
        /// Revises the context and returns the number of frames.
        /// </summary>
        /// <param name="acqParams">The acquisition parameters.</param>
        /// <returns>Number of frames of the context.</returns>
        protected virtual int ReviseContextAndGetNumberOfFrames(IFalconECAcqParams acqParams)
        {
            return COMUtils.Try(() =>
            {
                using (
                    var iomCameraAcquisitionMode = CreateCameraAcquisitionMode(CapAcquisitionMode.DoseFractionRecording))
                using (IDisposable<IFalconECContext> falconECContext = PrepareCameraContext(iomCameraAcquisitionMode.Object,
                    acqParams))
                {
                    return falconECContext.Object.NumberOfFrames;
                }
            });
        }

        /// <summary>
        /// Acquires an image.
        /// </summary>
        /// <param name="acqParams">Acquisition parameters.</param>
        /// <returns>Computed image result.</returns>
        protected override RawImageResult AcquireImage(IFalconECAcqParams acqParams)
        {
            // Store all offloading tasks
            Dictionary<OffloadImageType, Task> offloadTasks = new Dictionary<OffloadImageType, Task>();
            var acquisitonId = acqParams.FractionStorageParameters?.FileNamePrefix ?? String.Empty;
            // The finally block always reports the offload tasks under this id, even when
            // acquisition throws, so the id is captured before anything can fail. With no storage
            // parameters or no prefix it is the empty string.
            try
            {
                PrepareGenericAcquisitionSettings(acqParams);

                using (var iomCameraAcquisitionMode =
                    CreateCameraAcquisitionMode(acqParams.GetCapAcquisitionMode()).ToSharedDisposable())
                using (IDisposable<IFalconECContext> falconECContext = PrepareCameraContext(iomCameraAcquisitionMode.Object, acqParams))
                {
                    string acquisitionTag = String.Empty;
                    Task<OffloadResult> acquisitionFramesOffloadTask = null;
                    var eerFractionation = acqParams.FractionationType is IEerFractionation;

                    // Manage image frames towards the DMP on background
                    // NOTE: SupportsDoseFractionRecording has to been checked  as long as TalosLab is not available as CameraDetector
                    if (acqParams.Readout.IntermediateImages &&
                        !iomCameraAcquisitionMode.Object.SupportsDoseFractionRecording)
                    {
                        acquisitionTag = falconECContext.Object.RecordingLabel;

                        // Returns null when the storage parameters are not DMP parameters, so in
                        // that case the gain reference step below is skipped.
                        acquisitionFramesOffloadTask =
                            ScheduleFractionsSavingAsync(acqParams,
                                acquisitionTag);
                    }

                    // Capture image frames
                    var rawImage = AcquireImage(iomCameraAcquisitionMode.Object, falconECContext.Object);

             

                    // Offload image frames to Asynch job handler
                    // NOTE: SupportsDoseFractionRecording has to been checked  as long as TalosLab is not available as CameraDetector
                    if (acqParams.Readout.IntermediateImages &&
                        iomCameraAcquisitionMode.Object.SupportsDoseFractionRecording)
                    {
                        var dmpFractionationSettings = acqParams.FractionStorageParameters as IDMPImageStorageParameters;

                        if (dmpFractionationSettings != null && dmpFractionationSettings.RegisterAtDMP)
                        {
                            var fileNamePrefixWithImageTypePostFix = iomCameraAcquisitionMode.Object.DoseFractionationFactory.FractionationSettings.FileNamePrefix;
                            // The tag becomes the fractionation file name prefix, so the gain
                            // reference later carries the same name as the registered fractions.
                            acquisitionTag = fileNamePrefixWithImageTypePostFix;
                            
                            var offloadFractionsTask = RegisterFractionsFileAsync(iomCameraAcquisitionMode, 
                                                            Offloading.OffloadingHandler, 
                                                            acqParams, 
                                                            Name, 
                                                            Instrument.StorageInformation.RootStoragePath, 
                                                            fileNamePrefixWithImageTypePostFix);
                         
                            // Unwrap yields a task that completes only when the inner offload task
                            // does. The null check that follows guards the gain reference step,
                            // which runs only when some frames offload task exists.
                            acquisitionFramesOffloadTask = offloadFractionsTask.Unwrap();
                            if (acquisitionFramesOffloadTask != null)
                            {
                                // The outer task from RegisterFractionsFileAsync is stored, not
                                // the unwrapped one. The key depends on whether fractionation is
                                // EER, and Add throws if the same key is added twice.
                                offloadTasks.Add(eerFractionation ? OffloadImageType.EERFractions : OffloadImageType.Fractions, offloadFractionsTask);
                            }

                        }
                    }

                    // Fire - and - forget: Offload gain reference image to Asynch job handler
                    if (acquisitionFramesOffloadTask != null && acqParams.FractionStorageParameters.StoreGainReferenceImage &&
                        acqParams.FractionationType.Enabled)
                    {
                        //We can't store .mrc files to storageserver
                        if (acqParams.FractionStorageParameters.FileFormat == ImageFileFormat.TIFF_LZW ||
                            acqParams.FractionStorageParameters.FileFormat == ImageFileFormat.TIFF)
                        {
                            // The result is discarded on purpose. Awaiting here could deadlock
                            // with the DMP, as explained in RegisterGainReferenceFileAsync.
                            _ = RegisterGainReferenceFileAsync(acqParams, acquisitionTag, (Rendario.Common.gen.Metadata.IMetadata)rawImage.RawMetadata);
                        }
                    }

                    return rawImage;
                }
            }
            catch (Exception ex)
            {
                // Exceptions raised by the dose protector are rethrown by this call before the
                // generic wrapping happens, so they keep their own type.
                this.ThrowWhenDoseProtectorActive(ex);
                var message = ex.Message;

                // Some COM exceptions carry an empty message, so a fixed text takes its place.
                if (string.IsNullOrEmpty(message))
                {
                    message = "Error while acquiring CCD image.";
                }

                throw ex.OverrideCOMException<AcquisitionException>(message);
            }
            finally
            {
                // Runs on success and on failure alike, so the handler is told no further offloads
                // will follow for this acquisition id; an empty dictionary is reported the same
                // way.
                OffloadingHandlerUtils.AllOffloadsRequested(Offloading.OffloadingHandler,
                    acquisitonId, offloadTasks);
            }
        }

        /// <summary>
        /// Creates a camera context.
        /// </summary>
        /// <param name="cameraAcquisitionMode">Camera acquisition mode describes the camera's
        /// functionality and performance in a given application.</param>
        /// <returns>Created camera context.</returns>
        protected override IDisposable<ICameraContext>
            CreateCameraContext(ICapCameraAcquisitionMode cameraAcquisitionMode)
        {
            return IomCameraDetector.CreateFalconECContext(cameraAcquisitionMode);
        }

        /// <summary>
        /// Prepares the camera context.
        /// </summary>
        /// <param name="cameraAcquisitionMode">Camera acquisition mode describes the camera's
        /// functionality and performance in a given application.</param>
        /// <param name="acqParams">Acquisition parameters.</param>
        /// <returns>Created camera context.</returns>
        protected override IDisposable<IFalconECContext>
            PrepareCameraContext(ICapCameraAcquisitionMode cameraAcquisitionMode, IFalconECAcqParams acqParams)
        {
            // A detector without linear mode can only count, so counting is forced on before the
            // context is revised.
            if (!IsLinearModeSupported)
            {
                acqParams.ElectronCounting = true;
            }

            if (!IsAlignIntegratedImageSupported)
            {
                acqParams.AlignIntegratedImage = false;
            }

            IDisposable<IFalconECContext> falconContext = IomCameraDetector.CreateFalconECContext(cameraAcquisitionMode);

            // After revision, the context shows what the hardware actually accepted. The checks
            // below compare it with what was requested.
            Revisor.SetParametersAndReviseContextForSingleAcquisition(acqParams, falconContext.Object);

            // Fails rather than silently acquiring in linear mode when counting was asked for but
            // the revised context turned it off.
            if (acqParams.ElectronCounting && !falconContext.Object.ElectronCounting)
            {
                throw new AcquisitionException("Counting is not available");
            }

            // The context created here is not disposed when one of these checks throws.
            if (acqParams.AlignIntegratedImage && !falconContext.Object.AlignIntegratedImage)
            {
                throw new AcquisitionImageAlignmentException("Image alignment is not available");
            }

            return falconContext;
        }

        /// <summary>
        /// Saves the intermediate images definition.
        /// </summary>
        /// <param name="subframeParams">The subframe parameters.</param>
        /// <exception cref="System.NotSupportedException">
        /// </exception>
        protected virtual void SaveIntermediateImagesDefinition(ISubFrameParams subframeParams)
        {
            // Derived classes must override this to support saving intermediate image definitions.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Verifies the fractions.
        /// </summary>
        /// <param name="acqParams">Acquisition parameters.</param>
        /// <returns>Returns a SetupVerResult for the given ICameraAcqParams.</returns>
        protected virtual (SetupVerResult, IVaridistantFractionation) VerifyFractions(ICameraAcqParams acqParams)
        {
            return COMUtils.Try(() =>
            {
                var falconECAcqParams = (IFalconECAcqParams) acqParams;
                using (
                    var iomCameraAcquisitionMode = CreateCameraAcquisitionMode(falconECAcqParams.GetCapAcquisitionMode()))
                using (IDisposable<IFalconECContext> falconECContext = IomCameraDetector.CreateFalconECContext(iomCameraAcquisitionMode.Object))
                {
                    // The generic settings must be applied before revision so that both steps see
                    // the same parameters.
                    PrepareGenericAcquisitionSettings(falconECAcqParams);

                    IVaridistantFractionation originalFractionationSettings = null;
                    // A snapshot is taken before revision because revision changes the context's
                    // fractionation in place. Comparing the two shows whether settings were
                    // altered.
                    if (falconECContext.Object.Fractionation as IVaridistantFractionation != null)
                    {
                        originalFractionationSettings = ((IVaridistantFractionation)falconECContext.Object.Fractionation).Clone();
                    }


                    Revisor.SetParametersAndReviseContextForSingleAcquisition(falconECAcqParams, falconECContext.Object);

                    // A non-varidistant fractionation always reports Unchanged and gives no
                    // revised settings, so callers receive null in that case.
                    if (originalFractionationSettings == null)
                    {
                        return (SetupVerResult.Unchanged, null);
                    }

                    IVaridistantFractionation revisedFractionationSettings =
                        (IVaridistantFractionation)falconECContext.Object.Fractionation;
                    return (VerifyFractions(originalFractionationSettings, revisedFractionationSettings), revisedFractionationSettings);
                }
            }, typeof(AcquisitionException), e => "Error while revising.");
        }

        /// <summary>
        /// Creates an acquisition and a preview task.
        /// </summary>
        /// <param name="sharedCameraAcquisitionMode">It specifies the acquisition of camera if the
        /// object of SharedDisposable class.</param>
        /// <returns>Shared disposable object of acquisition and preview task.</returns>
        protected override IDisposable<ICameraAcquisitionAndPreviewTask> CreateAcquisitionAndPreviewTask(
            ISharedDisposable<ICapCameraAcquisitionMode> sharedCameraAcquisitionMode)
        {
            return IomCameraDetector.CreateAcquisitionAndPreviewTask(sharedCameraAcquisitionMode);
        }

        /// <summary>
        /// Creates preview context.
        /// </summary>
        /// <param name="cameraAcquisitionMode">It specifies the acquisition mode of the camera.</param>
        /// <returns>Returns an instance of IDisposable container object that contains
        /// a camera preview context that is associated with the given camera preview mode.</returns>
        protected override IDisposable<ICameraPreviewContext> CreatePreviewContext(
            ICapCameraAcquisitionMode cameraAcquisitionMode)
        {
            return IomCameraDetector.CreatePreviewContext(cameraAcquisitionMode);
        }

        /// <summary>
        /// Gets a value indicating if the detector supports offloading using the OffloadingHandler.
        /// </summary>
        protected override bool SupportsOffloading
        {
            get { return true; }
        }

        protected virtual SetupVerResult VerifyFractions(IVaridistantFractionation originalFractionationSettings,
            IVaridistantFractionation revisedFractionationSettings)
        {
            // The result relies on the fractionation type's own Equals; any difference between the
            // snapshot and the revised settings reports Modified.
            if (!(originalFractionationSettings.Equals(revisedFractionationSettings)))
            {
                return SetupVerResult.Modified;
            }
            return SetupVerResult.Unchanged;
        }

        /// <summary>
        /// Schedules the storage server offload job. The storeageserver will
        /// then record the camera frames for this acquisition. These
        /// can be stored as TIFF. PNG defined fractionation settings, but some
        /// of these properties (like number of frames) are covered by the actual
        /// acquisition.
        /// </summary>
        /// <param name="acqParams">Acquisition parameters.</param>
        /// <param name="acquisitionId">Acquisition ID.</param>
        /// <remarks>Often known as: "StartRecordingFrames".</remarks>
        protected virtual Task<OffloadResult> ScheduleFractionsSavingAsync(
            IFalconECAcqParams acqParams,
            string acquisitionId)
        {
            // The configured connection timeout is given in seconds, and both the DMP path and the
            // storage server path use it as the retry limit.
            var retryTimeout = TimeSpan.FromSeconds(Instrument.OmpConfiguration.FalconStorageServerConnectionTimeout);
            var dmpImageStorageParameters = acqParams.FractionStorageParameters as IDMPImageStorageParameters;

            // DMP storage parameters send the job through the offloading handler and return its
            // task. Any other parameters use the storage server directly and return null.
            if (dmpImageStorageParameters != null)
            {
                return ScheduleOffloadJobViaHandler(acqParams, retryTimeout, acquisitionId, acqParams, dmpImageStorageParameters);
            }

            ScheduleOffloadJobViaASS(acqParams, retryTimeout, acquisitionId);
            return null;
        }

        private void ScheduleOffloadJobViaASS(
            IFalconECAcqParams acqParams,
            TimeSpan retryTimeout, string acquisitionId)
        {
            // The calls run in a fixed order: connect, then check free space, then schedule.
            // Scheduling never happens if an earlier step throws.
            StorageServerClient
                .ConnectToStorageServer(retryTimeout)
                .CheckOffloadStorageFreeSpace(acqParams)
                .ScheduleOffloadJob(acquisitionId, acqParams);
        }

        private Task<OffloadResult> ScheduleOffloadJobViaHandler(
               ICameraAcqParams acqParams,
               TimeSpan retryTimeout, string acquisitionId, IFractionatingParams fractionatingParams,
               IDMPImageStorageParameters dmpImageStorageParameters)
        {
            string fileName =
                        FractionatingUtil.GetOffloadJobFileName(
                            fractionatingParams.FractionStorageParameters,
                            fractionatingParams.FractionationType is IEerFractionation,
                            acquisitionId);

            return Omp.Shared.DMP.OffloadingHandlerUtils.ScheduleZENVETOOffloadJob(Offloading.OffloadingHandler, dmpImageStorageParameters.AcquisitionRunId, dmpImageStorageParameters.FileNamePrefix,
                            dmpImageStorageParameters.RegisterAtDMP,
                            acqParams.CameraDetector.Name, acquisitionId,
                            FractionatingUtil.NeededStorageSpace(acqParams, 2), fileName,
                            fractionatingParams.FractionationType is IEerFractionation, retryTimeout);
        }

        /// <summary>
        /// Registers the fractions file. The DMP will take over file handling when globaldatamanager has been 
        /// notified that file operation has finished.
        /// </summary>
        /// <param name="capCameraAcquisitionMode">It specifies the acquisition of camera if the
        /// object of SharedDisposable class.</param>
        /// <param name="fractionatingParams">The parameters for the acquisition.</param>
        /// <param name="cameraId">The camera id.</param>
        /// <param name="rootStoragePath">The root storage path.</param>
        /// <param name="fileNamePrefixWithImageTypePostFix">FileNamePrefix with 'intermediate image' suffix.</param>
        protected virtual Task<Task<OffloadResult>> RegisterFractionsFileAsync(ISharedDisposable<ICapCameraAcquisitionMode> capCameraAcquisitionMode ,
                                            IOffloadingHandler handler, 
                                            IFractionatingParams fractionatingParams,
                                            string cameraId, 
                                            string rootStoragePath,string fileNamePrefixWithImageTypePostFix)
        {
            return capCameraAcquisitionMode.RegisterFractionsFileAsync(handler, fractionatingParams ,cameraId, rootStoragePath , fileNamePrefixWithImageTypePostFix);

        }

        /// <summary>
        /// DMP will eventually store the reference file on the DMP. This is done fire
        /// and forget so no reason to wait for the operation to finish.
        /// </summary>
        protected virtual Task<OffloadResult> RegisterGainReferenceFileAsync(
            IFalconECAcqParams acqParams, string acquisitionId, IMetadata metadata)
        {
            // Check if the call is for Falcon camera and if the Gain reference image has been registered on the DMP for this acquisition.
            // (NOTE: Gainreference was previously stored directly local or in the storageserver).
            // We use a common call for self-registration of a reference image for all cameras.
            // Therefore, the camera needs to check first here if this is for them.
            var gainRefImageSource = OffloadingHandlerUtils.IsGainReferenceFileProvided(acqParams.CameraDetector.Name,metadata);
            
                // The gain reference is offloaded only when the metadata shows one was provided
                // for this camera; otherwise null is returned and nothing is registered.
                if (!gainRefImageSource.Item1)
                {
                    return null;
                }

            // This code runs in background and will store the reference file to the DMP.
            
            // Make this call fire-and-forget.
            // In case that gainreference will be forwarded from this camera and DMP will execute a Drift Correction,
            // DMP, DMPHandler and Camera are obviously mutually subscribed and must not wait for each other here to prevent a deadlock.
            return Omp.Shared.DMP.OffloadingHandlerUtils.RegisterGainReferenceFile(Offloading.OffloadingHandler,
                ((IDMPImageStorageParameters)acqParams.FractionStorageParameters).FileNamePrefix,
                ((IDMPImageStorageParameters)acqParams.FractionStorageParameters).AcquisitionRunId,
                ((IDMPImageStorageParameters)acqParams.FractionStorageParameters).RegisterAtDMP, 
                acqParams.CameraDetector.Name,
                acquisitionId, Instrument.StorageInformation.RootStoragePath, gainRefImageSource.Item2);
        }

        /// <summary>
        /// Acquires a preview image.
        /// </summary>
        /// <param name="acqParams">Preview image acquisition parameters.</param>
        /// <returns>Acquired image data.</returns>
        RawImageResult IPreview.AcquirePreviewImage(ICameraAcqParams acqParams)
        {
            return AcquirePreviewImage((IFalconECAcqParams) acqParams);
        }

        int IFalconECCameraDetector.ReviseContextAndGetNumberOfFrames(IFalconECAcqParams acqParams)
        {
            return ReviseContextAndGetNumberOfFrames(acqParams);
        }
    }
}
