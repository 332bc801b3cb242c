/*
 * Base class for camera detectors that wraps a device object of type TIomCameraDetector and
 * exposes it through ICameraDetector and IInternalCameraDetector. Each public interface member is
 * an explicit implementation that forwards to a protected virtual member, so derived cameras
 * change behaviour by overriding the protected member. Optional features are reported by Supports*
 * flags, and the matching getters throw NotSupportedException when the flag is false. Device
 * insertion and state events are forwarded from the device to subscribers for as long as the
 * DisposeStack lives. A public AcquireImage call first waits for any running async acquisition and
 * then calls the abstract AcquireImage(params). The protected overloads carry out a single
 * exposure or a preview: they raise Exposing and Idle around the camera task, wait for the image
 * and attach a computed dose.
 */
using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Rendario;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Exceptions;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Types;
using Rendario.Common.gen.Metadata;
using Rendario.Imaging;
using Rendario.Imaging.Pipeline;
using Rendario.SharedObjects;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Events;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Formatters;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.Core.Utilities.Tasks;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.IOM4;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using TemApp.OneOmp.Observability;
using Exception = System.Exception;
using IDisposable = System.IDisposable;

namespace TemApp.OneOmp.Generic.Camera
{
    public abstract partial class CameraDetectorBase<TIomCameraDetector, TCameraAcqParams, TCameraContext, TRevisor>
        : CacheableModel, ICameraDetector, IInternalCameraDetector<TCameraAcqParams, TCameraContext>
        where TIomCameraDetector : class, IIomCameraDetector
        where TCameraAcqParams : class, ICameraAcqParams
        where TCameraContext : class, ICameraContext
        where TRevisor : class, IRevisor<TCameraAcqParams, TCameraContext>
    {
        /// <summary>
        /// Upper bound for WaitForImageResult; the 30 s value is passed to Task.Wait as 30000 ms.
        /// </summary>
        private readonly TimeSpan _imageResultTimeout = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Each event starts with an empty handler that no accessor ever removes, so the Raise*
        /// methods can invoke it without a null check even when nobody has subscribed.
        /// </summary>
        private event EventHandler<EventArgs<CameraAcquisitionState>> AcquisitionStateChanged = (b, e) => { };
        private event EventHandler<EventArgs<DetectorInsertionState>> InsertionStateChanged = (b, e) => { };
        private event EventHandler<EventArgs<CameraState>> StateChanged = (b, e) => { };

        /// <summary>
        /// The order matters: LogProtectionStatusCapability reads Log and Name, which comes from
        /// IomCameraDetector, so it has to run after those assignments. Name is virtual, so an
        /// override runs here before the derived constructor body and must not rely on fields that
        /// body sets.
        /// </summary>
        protected CameraDetectorBase(IDisposeStack disposeStack, IPlatformAccess platformAccess,
            IInstrument instrument, TIomCameraDetector iomCameraDetector, TRevisor revisor) : base(disposeStack)
        {
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            IomCameraDetector = iomCameraDetector.ThrowWhenNull(nameof(iomCameraDetector));
            Revisor = revisor.ThrowWhenNull(nameof(revisor));

            Log = new LogMessage(Constants.LogOriginator, GetType());

            LogProtectionStatusCapability();
            SubscribeToEvents(iomCameraDetector);
        }

        protected ILogMessage Log { get; }

        protected IPlatformAccess PlatformAccess { get; }

        protected IInstrument Instrument { get; }

        protected TIomCameraDetector IomCameraDetector { get; }

        protected TRevisor Revisor { get; }

        protected virtual Detector Id => IomCameraDetector.Id;

        protected virtual DetectorType Type => DetectorType.Camera;

        protected virtual string Name => IomCameraDetector.Name;

        protected virtual string CommercialName => IomCameraDetector.CommercialName;

        protected virtual bool SupportsShutterControl => IomCameraDetector.SupportsShutterControl;

        /// <summary>
        /// The answer comes from the device's list of acquisition modes, not from an interface on
        /// this class.
        /// </summary>
        protected virtual bool SupportsContinuousAcquisition =>
            IomCameraDetector.CapAcquisitionModes.Contains(CapAcquisitionMode.ContinuousAcquisition);

        protected virtual IContinuousAcquisition ContinuousAcquisition
        {
            get
            {
                // Support is checked on every access. The feature object is built only once,
                // through CacheProperty, and is given this detector and its DisposeStack.
                if (!SupportsContinuousAcquisition)
                    throw new NotSupportedException(GetNotSupportedMessage(nameof(ContinuousAcquisition)));

                return CacheProperty(() => new ContinuousAcquisition<TCameraAcqParams, TCameraContext>(DisposeStack, this));
            }
        }

        /// <summary>
        /// Both conditions must hold: the concrete class implements ICounting and the device
        /// reports electron counting. The Counting getter then returns this detector itself, not a
        /// separate object.
        /// </summary>
        protected virtual bool SupportsCounting => this is ICounting && IomCameraDetector.SupportsElectronCounting;

        protected virtual ICounting Counting
        {
            get
            {
                if (!SupportsCounting)
                    throw new NotSupportedException(GetNotSupportedMessage(nameof(Counting)));

                return this as ICounting;
            }
        }

        /// <summary>
        /// When the device reports capabilities, preview also needs the DoseFractionPreview mode.
        /// Otherwise the result depends only on whether the class implements IPreview, so an
        /// IPreview class on a device without capabilities reports true.
        /// </summary>
        protected virtual bool SupportsPreview => IomCameraDetector.SupportsCapabilities
            ? this is IPreview && IomCameraDetector.CapAcquisitionModes.Contains(CapAcquisitionMode.DoseFractionPreview)
            : this is IPreview;

        protected virtual IPreview Preview
        {
            get
            {
                if (!SupportsPreview)
                    throw new NotSupportedException(GetNotSupportedMessage(nameof(Preview)));

                return this as IPreview;
            }
        }

        protected virtual bool SupportsFractionation => this is IFractionating;

        protected virtual IFractionating Fractionating
        {
            get
            {
                if (!SupportsFractionation)
                    throw new NotSupportedException(GetNotSupportedMessage(nameof(Fractionating)));

                return this as IFractionating;
            }
        }

        /// <summary>
        /// Offloading, async acquisition and compression are off in the base class, and derived
        /// cameras enable them by overriding these flags.
        /// </summary>
        protected virtual bool SupportsOffloading => false;

        protected virtual IOffloading Offloading
        {
            get
            {
                if (!SupportsOffloading)
                    throw new NotSupportedException(GetNotSupportedMessage(nameof(Offloading)));

                return CacheProperty(() => new Offloading());
            }
        }

        protected virtual bool SupportsAsyncAcquisition => false;

        protected virtual IAsyncAcquisition AsyncAcquisition
        {
            get
            {
                if (!SupportsAsyncAcquisition)
                    throw new NotSupportedException(GetNotSupportedMessage(nameof(AsyncAcquisition)));

                // The async helper calls the abstract AcquireImage directly, not
                // SynchronizedAcquireImage, so it never waits on itself. The parameters it passes
                // must be TCameraAcqParams, or the cast throws InvalidCastException. It is given
                // the ExposureFinished event, which the base AcquireImage raises from the camera
                // task.
                return CacheProperty(() =>
                    new AsyncAcquisition(DisposeStack, x => AcquireImage((TCameraAcqParams)x), ExposureFinished));
            }
        }

        protected virtual bool SupportsCompression => false;

        protected virtual CameraLocation Location => IomCameraDetector.Location;

        protected virtual ICameraProperties Properties => CacheProperty(() => new CameraProperties(IomCameraDetector));

        protected virtual DetectorInsertionState InsertionState => IomCameraDetector.InsertionState;

        protected virtual double InsertionDelay => IomCameraDetector.InsertionDelay;

        protected virtual CameraState State => IomCameraDetector.State;

        protected virtual string NotOperationalReason => IomCameraDetector.NotOperationalReason;

        /// <summary>
        /// The base class always reports Idle here. The Exposing and Idle transitions raised during
        /// acquisition appear only as events unless a derived class overrides this property.
        /// </summary>
        protected virtual CameraAcquisitionState AcquisitionState => CameraAcquisitionState.Idle;

        protected virtual bool IsAlignIntegratedImageSupported => false;

        /// <summary>
        /// Raised through RaiseExposureFinished while the camera task's ExposureFinished
        /// subscription in AcquireImage is active, and handed to AsyncAcquisition.
        /// </summary>
        private Event ExposureFinished { get; } = new("ExposureFinished");

        /// <summary>
        /// The explicit accessors attach interface subscribers to the private events, which the
        /// Raise* methods invoke.
        /// </summary>
        event EventHandler<EventArgs<CameraAcquisitionState>> ICameraDetector.AcquisitionStateChanged
        {
            add => AcquisitionStateChanged += value;
            remove => AcquisitionStateChanged -= value;
        }

        event EventHandler<EventArgs<DetectorInsertionState>> ICameraDetector.InsertionStateChanged
        {
            add => InsertionStateChanged += value;
            remove => InsertionStateChanged -= value;
        }

        event EventHandler<EventArgs<CameraState>> ICameraDetector.StateChanged
        {
            add => StateChanged += value;
            remove => StateChanged -= value;
        }

        /// <summary>
        /// Every explicit ICameraDetector and IDetector member below forwards to its protected
        /// virtual counterpart, so an override in a derived class also changes what callers of the
        /// interface see.
        /// </summary>
        Detector IDetector.Id => Id;

        DetectorType IDetector.Type => Type;

        string IDetector.Name => Name;

        string IDetector.CommercialName => CommercialName;

        bool ICameraDetector.SupportsShutterControl => SupportsShutterControl;

        bool ICameraDetector.SupportsContinuousAcquisition => SupportsContinuousAcquisition;

        IContinuousAcquisition ICameraDetector.ContinuousAcquisition => ContinuousAcquisition;

        bool ICameraDetector.SupportsCounting => SupportsCounting;

        ICounting ICameraDetector.Counting => Counting;

        bool ICameraDetector.SupportsPreview => SupportsPreview;

        IPreview ICameraDetector.Preview => Preview;

        bool ICameraDetector.SupportsFractionation => SupportsFractionation;

        IFractionating ICameraDetector.Fractionating => Fractionating;

        bool ICameraDetector.SupportsOffloading => SupportsOffloading;

        IOffloading ICameraDetector.Offloading => Offloading;

        bool ICameraDetector.SupportsAsyncAcquisition => SupportsAsyncAcquisition;

        IAsyncAcquisition ICameraDetector.AsyncAcquisition => AsyncAcquisition;

        bool ICameraDetector.SupportsCompression => SupportsCompression;

        CameraLocation ICameraDetector.Location => Location;

        ICameraProperties ICameraDetector.Properties => Properties;

        DetectorInsertionState ICameraDetector.InsertionState => InsertionState;

        double ICameraDetector.InsertionDelay => InsertionDelay;

        CameraState ICameraDetector.State => State;

        string ICameraDetector.NotOperationalReason => NotOperationalReason;

        CameraAcquisitionState ICameraDetector.AcquisitionState => AcquisitionState;

        bool ICameraDetector.IsAlignIntegratedImageSupported => IsAlignIntegratedImageSupported;

        /// <summary>
        /// Hooks that each camera must supply: revising parameters in place, running a full
        /// acquisition, and building a disposable context from a mode and parameters.
        /// </summary>
        protected abstract void ReviseParameters(TCameraAcqParams acqParameters);
        protected abstract RawImageResult AcquireImage(TCameraAcqParams acqParams);
        protected abstract IDisposable<TCameraContext> PrepareCameraContext(ICapCameraAcquisitionMode cameraAcquisitionMode, TCameraAcqParams acqParams);

        protected virtual ICameraAcqParams GetDefaultAcqParams()
        {
            return new CameraAcqParams(IomCameraDetector, this);
        }

        protected virtual void Insert()
        {
            IomCameraDetector.Insert();
        }

        protected virtual void Retract()
        {
            IomCameraDetector.Retract();
        }

        /// <summary>
        /// Default snapshot pipeline named after the camera. It is wrapped as IDisposable so the
        /// caller's using block ends it.
        /// </summary>
        protected virtual IDisposable<IImagePipeline> GetImagePipeline(TCameraContext context)
        {
            return new ImagePipelineForSnapshotFilter(Name, context).ToDisposable();
        }

        protected virtual RawImageResult AcquireImage(ICapCameraAcquisitionMode cameraAcquisitionMode,
            TCameraContext context)
        {
            // The device is enabled before the task is created.
            IomCameraDetector.Enable();

            using var cameraTask = CreateCameraTask(cameraAcquisitionMode);
            // The context must be set before Start so the task runs with these settings.
            cameraTask.Object.Context = context;
            // Associate attaches OnExposureFinished for the duration of this block and detaches it
            // when the block is left, also on an exception.
            using (cameraTask.Object.Associate(x => x.ExposureFinished += OnExposureFinished, x => x.ExposureFinished -= OnExposureFinished))
            {
                using var imagePipeline = GetImagePipeline(context);
                // The future result is requested before the task starts, so the pipeline is
                // already waiting when the image arrives.
                var futureImageResult = imagePipeline.Object.GetFutureImageResultAsync();

                // Extra metadata, filled in by the instrument helper, that is passed to
                // RawImageResult next to the metadata that comes with the image.
                var metadata = new MetadataQuantified();
                Instrument.MetadataConverterHelper.AddMissingParameters(metadata);

                // Exposing is raised just before Start and Idle as soon as Wait returns, so
                // listeners see Idle while the image may still be on its way through the pipeline.
                RaiseAcquisitionStateChanged(CameraAcquisitionState.Exposing);
                cameraTask.Object.Start();
                cameraTask.Object.Wait();
                RaiseAcquisitionStateChanged(CameraAcquisitionState.Idle);

                // No cancellation token is used here, so this wait is bounded only by the 30 s
                // timeout.
                var (resultImage, comMetadata) = WaitForImageResult(futureImageResult, CancellationToken.None);

                // The dose is computed before ProcessImage, so it reflects the image as it came
                // from the pipeline. The last argument is true only when the device is an
                // IIomBioQuantumCameraDetector.
                var dose = CalculateDose(comMetadata, resultImage, Name, context.ExposureTime,
                    IomCameraDetector is IIomBioQuantumCameraDetector);
                ProcessImage(resultImage, context);

                // A single exposure carries no image set, so the second argument is null.
                return new RawImageResult(resultImage, null, comMetadata, Instrument.MetadataConverterHelper, metadata)
                {
                    Dose = dose
                };
            }
        }

        /// <summary>
        /// Preview hooks that throw by default; cameras that support preview must override both.
        /// </summary>
        protected virtual IDisposable<ICameraAcquisitionAndPreviewTask> CreateAcquisitionAndPreviewTask(ISharedDisposable<ICapCameraAcquisitionMode> sharedCameraAcquisitionMode)
        {
            throw new NotSupportedException(GetNotSupportedMessage(nameof(Preview)));
        }

        protected virtual IDisposable<ICameraPreviewContext> CreatePreviewContext(ICapCameraAcquisitionMode cameraAcquisitionMode)
        {
            throw new NotSupportedException(GetNotSupportedMessage(nameof(Preview)));
        }

        /// <summary>
        /// Entry point for a preview. It waits for any async acquisition, applies the generic
        /// settings and creates a shared acquisition mode from GetCapAcquisitionMode(true). It then
        /// prepares a context, which must implement IFractionatingCameraContext or the cast throws.
        /// </summary>
        protected virtual RawImageResult AcquirePreviewImage(TCameraAcqParams acqParams)
        {
            try
            {
                if (SupportsAsyncAcquisition) AsyncAcquisition.WaitOnPreviousAcquisition();

                PrepareGenericAcquisitionSettings(acqParams);

                // This using ends the caller's hold when the method returns. The inner overload
                // takes its own hold with AddMe so the mode can outlive this scope together with
                // the returned preview set.
                using var sharedCameraAcquisitionMode =
                    CreateCameraAcquisitionMode(acqParams.GetCapAcquisitionMode(true)).ToSharedDisposable();
                using var previewContext = PrepareCameraContext(sharedCameraAcquisitionMode.Object, acqParams);
                return AcquirePreviewImage(sharedCameraAcquisitionMode, (IFractionatingCameraContext)previewContext.Object);
            }
            catch (Exception e)
            {
                // An active dose protector is checked first and may throw its own exception. Any
                // other failure is rethrown through OverrideCOMException as an
                // AcquisitionException with the preview message.
                IomCameraDetectorExtensions.ThrowWhenDoseProtectorActive(this, e);
                throw e.OverrideCOMException<AcquisitionException>("Error while acquiring Preview set.");
            }
        }

        protected virtual RawImageResult AcquirePreviewImage(ISharedDisposable<ICapCameraAcquisitionMode> sharedCameraAcquisitionMode, IFractionatingCameraContext context)
        {
            // AddMe is paired with the Dispose in the catch block: on failure this method releases
            // the hold it took, and on success the hold stays with the result.
            sharedCameraAcquisitionMode.AddMe();

            IDisposable<ICameraAcquisitionAndPreviewTask> previewTask = null;
            try
            {
                previewTask = CreateAcquisitionAndPreviewTask(sharedCameraAcquisitionMode);
                using var snapshotFilter = new SnapshotFilter();

                // The preview context is not disposed here; it is handed to the task.
                var previewContext = CreatePreviewContext(sharedCameraAcquisitionMode.Object);
                previewTask.Object.Context = context;
                previewTask.Object.PreviewContext = previewContext;

                // The snapshot filter is connected to the context's output before Start, so it
                // receives what the task sends out.
                var output = PipelineSource.FromIPipelineSource(context.Output);
                snapshotFilter.Input.Connect(output);

                RaiseAcquisitionStateChanged(CameraAcquisitionState.Exposing);
                previewTask.Object.Start();
                previewTask.Object.WaitForPreview();
                RaiseAcquisitionStateChanged(CameraAcquisitionState.Idle);

                return GetPreviewImage(snapshotFilter, previewTask, context);
            }
            catch
            {
                // Only on failure are the task and the shared mode released here. On success the
                // task goes into the PreviewRawImageSet of the result.
                previewTask?.Dispose();
                sharedCameraAcquisitionMode.Dispose();

                throw;
            }
        }

        protected virtual RawImageResult GetPreviewImage(SnapshotFilter snapshotFilter, IDisposable<ICameraAcquisitionAndPreviewTask> previewTask, IFractionatingCameraContext context)
        {
            // The snapshot image is disposed when this method returns. The result holds the
            // recoded image resultRaw, not snapshotImage.
            using var snapshotImage = snapshotFilter.GetImage();
            // Metadata and dose are read before the filter is disconnected from the context
            // output.
            var metadata = snapshotFilter.GetCOMMetadata(Name);
            var dose = CalculateDose(metadata, snapshotImage, Name, context.ExposureTime,
                IomCameraDetector is IIomBioQuantumCameraDetector);

            snapshotFilter.Input.Disconnect();

            var recoder = new RawImageUtilities();
            var resultRaw = recoder.RecodeImage(snapshotImage);

            // When context.Fractionation is null, the set is created with 0 fractions.
            var imageResult = new RawImageResult(resultRaw, new PreviewRawImageSet(previewTask, context.Fractionation?.NumberOfFractions ?? 0), metadata, Instrument.MetadataConverterHelper)
            {
                Dose = dose
            };
            // The task's context is cleared only after the result has been built from it.
            previewTask.Object.Context = null;

            return imageResult;
        }

        protected virtual void CheckAcqParametersPrerequisites(TCameraAcqParams acqParams)
        {
            // Any request for intermediate images is rejected in the base class.
            if (acqParams.Readout.IntermediateImages)
                throw new NotSupportedException("Acquisition with dose fractions is currently only supported on the Falcon camera.");

            // Binning must be square: 2x2 passes, while 2x1 throws CameraExposureParamsException.
            if (acqParams.Readout.Binning.X != acqParams.Readout.Binning.Y)
                throw new CameraExposureParamsException("Different x and y binnings not supported.");
        }

        protected virtual void PrepareGenericAcquisitionSettings(TCameraAcqParams acqParams)
        {
            // Marks this detector as the instrument's current camera before the shuttering mode is
            // applied to the device.
            Instrument.Acquisition.CurrentCamera = this;
            IomCameraDetector.ShutteringMode = acqParams.Shuttering.ShutteringMode;
        }

        /// <summary>
        /// Empty hook that runs after the dose has been computed and before the result is built, so
        /// changes made here do not affect the dose.
        /// </summary>
        protected virtual void ProcessImage(RawImage image, TCameraContext context)
        {
        }

        protected virtual double? CalculateDose(IMetadata comMetadata, RawImage resultImage, string cameraName,
            double exposureTime, bool isGardatraCamera)
        {
            return Dose.CalculateForCamera(comMetadata, resultImage, cameraName, exposureTime,
                isGardatraCamera);
        }

        protected virtual void EnableCameraDetector()
        {
            IomCameraDetector.Enable();
        }

        /// <summary>
        /// The device factories are virtual so that derived cameras can replace them; both the
        /// internal interface and the acquisition code call these wrappers.
        /// </summary>
        protected virtual IDisposable<ICapCameraAcquisitionMode> CreateCameraAcquisitionMode(
            CapAcquisitionMode cameraAcquisitionMode)
        {
            return IomCameraDetector.CreateCameraAcquisitionMode(cameraAcquisitionMode);
        }

        protected virtual IDisposable<ICameraTask> CreateCameraTask(
            ICapCameraAcquisitionMode cameraAcquisitionMode)
        {
            return IomCameraDetector.CreateCameraTask(cameraAcquisitionMode);
        }

        protected virtual IDisposable<ICameraContext> CreateCameraContext(
            ICapCameraAcquisitionMode cameraAcquisitionMode)
        {
            return IomCameraDetector.CreateCameraContext(cameraAcquisitionMode);
        }

        /// <summary>
        /// Returns Ok with the active protections, one per line, only when the device supports
        /// protection status and reports at least one. In every other case it returns Failed with
        /// DeviceProtectionNotActive.
        /// </summary>
        protected virtual Result<string> IsDeviceProtectionActive()
        {
            if (IomCameraDetector.SupportsProtectionStatus)
            {
                var activeProtections = IomCameraDetector.ProtectionStatus.ActiveProtections;
                if (activeProtections.Any())
                    return Result.Ok(activeProtections.ToDelimitedString(Environment.NewLine));
            }

            return (Result<string>)Result.Failed(Constants.DeviceProtectionNotActive);
        }

        /// <summary>
        /// The device status is checked first. If no protection is active there, the exception
        /// message is compared, whole and case-sensitive, with three dose-protector texts; a match
        /// returns Ok with DoseProtectorActive.
        /// </summary>
        protected virtual Result<string> IsDeviceProtectionActive(Exception exception)
        {
            var result = IsDeviceProtectionActive();
            if (result.Succeeded) return result;

            if (exception.Message is "Acquisition could not be started due to blanked beam by proactive dose protector"
                or "Acquisition aborted due to blanked beam by proactive dose protector"
                or "Acquisition aborted due to blanked beam by reactive dose protector")
                return Result.Ok(Constants.DoseProtectorActive);

            return (Result<string>)Result.Failed(Constants.DeviceProtectionNotActive);
        }

        /// <summary>
        /// Handlers run synchronously on the thread that raises the event, for example the
        /// acquiring thread between Start and Wait.
        /// </summary>
        protected void RaiseAcquisitionStateChanged(CameraAcquisitionState value)
        {
            AcquisitionStateChanged(this, new EventArgs<CameraAcquisitionState>(value));
        }

        protected void RaiseInsertionStateChanged(DetectorInsertionState value)
        {
            InsertionStateChanged(this, new EventArgs<DetectorInsertionState>(value));
        }

        protected void RaiseExposureFinished()
        {
            ExposureFinished.Raise();
        }

        protected void RaiseStateChanged(CameraState value)
        {
            StateChanged(this, new EventArgs<CameraState>(value));
        }

        protected (RawImage resultImage, IMetadata comMetadata) WaitForImageResult(
            Task<(RawImage resultImage, IMetadata comMetadata)> getFutureImageResult,
            CancellationToken cancellationToken)
        {
            try
            {
                // Wait returns false on timeout, which becomes an AcquisitionException, and a
                // cancelled token throws OperationCanceledException.
                if (!getFutureImageResult.Wait((int)_imageResultTimeout.TotalMilliseconds, cancellationToken))
                    throw new AcquisitionException(
                        $"Waiting for image result timeout after {TimeSpanFormatter.Format(_imageResultTimeout)}");
            }
            catch (AggregateException e)
            {
                // A faulted task throws AggregateException. Its first inner exception is rethrown
                // with its original stack trace, or the aggregate itself if there is no inner
                // exception.
                ExceptionDispatchInfo.Capture(e.InnerException ?? e).Throw();
            }

            // This is reached only after a successful wait, so Result does not block.
            return getFutureImageResult.Result;
        }

        protected string GetNotSupportedMessage(string feature)
        {
            // For example, the feature name "Preview" gives "Preview is not supported for "
            // followed by the camera Name.
            return $"{feature} is not supported for {Name}";
        }

        protected void ThrowWhenPacketLossIssue(Exception e)
        {
            // Throws HardwareFailureException only for a CameraDetectorException whose inner
            // exception is a COMException with this exact HResult. Otherwise it returns normally
            // and the caller goes on with its own handling.
            if (e is CameraDetectorException)
                if (e.InnerException is COMException outerException &&
                    outerException.HResult == -2147467259)
                    throw new HardwareFailureException(
                        "The hardware failure probably happened because a packet loss issue known in Ceta(-F) cameras.");
        }

        private void LogProtectionStatusCapability()
        {
            // Nothing is logged when the device does not support protection status. When the list
            // is empty, "None" is logged.
            if (!IomCameraDetector.SupportsProtectionStatus) return;

            var protectionMechanisms = IomCameraDetector.ProtectionStatus.ProtectionMechanisms;
            var protectionMechanismsString = "None";
            if (protectionMechanisms.Any())
                protectionMechanismsString = protectionMechanisms.ToDelimitedString(", ");

            Log.Developer2.Information($"{Name} supports following Protection Mechanisms: {protectionMechanismsString}.");
        }

        private RawImageResult SynchronizedAcquireImage(ICameraAcqParams acqParams)
        {
            // Synchronous acquisitions wait for a running async acquisition first, so the two
            // never overlap on the device.
            if (SupportsAsyncAcquisition) AsyncAcquisition.WaitOnPreviousAcquisition();

            return AcquireImage((TCameraAcqParams)acqParams);
        }

        private void SubscribeToEvents(TIomCameraDetector iomCameraDetector)
        {
            // Associate returns a disposable that detaches both handlers. Pushing it onto
            // DisposeStack ties the subscription to the lifetime of this detector.
            DisposeStack.Push(iomCameraDetector.Events.Associate(x =>
            {
                x.InsertionStateChanged += OnInsertionStateChanged;
                x.StateChanged += OnStateChanged;
            }, x =>
            {
                x.InsertionStateChanged -= OnInsertionStateChanged;
                x.StateChanged -= OnStateChanged;
            }));
        }

        /// <summary>
        /// These handlers turn the device's events into this detector's EventArgs events.
        /// </summary>
        private void OnStateChanged(CameraState cameraState)
        {
            RaiseStateChanged(cameraState);
        }

        private void OnInsertionStateChanged(DetectorInsertionState detectorInsertionState)
        {
            RaiseInsertionStateChanged(detectorInsertionState);
        }

        private void OnExposureFinished()
        {
            RaiseExposureFinished();
        }

        #region IInternalCameraDetector<TCameraAcqParams, TCameraContext> Implementations
        
        /// <summary>
        /// These members expose the protected hooks to code that holds the detector as
        /// IInternalCameraDetector, without making them public on ICameraDetector.
        /// </summary>
        IIomCameraDetector IInternalCameraDetector.IomCameraDetector => IomCameraDetector;

        IRevisor<TCameraAcqParams, TCameraContext> IInternalCameraDetector<TCameraAcqParams, TCameraContext>.Revisor => Revisor;

        IDisposable<ICapCameraAcquisitionMode> IInternalCameraDetector.CreateCameraAcquisitionMode(
            CapAcquisitionMode cameraAcquisitionMode)
        {
            return CreateCameraAcquisitionMode(cameraAcquisitionMode);
        }

        void IInternalCameraDetector.EnableCameraDetector()
        {
            EnableCameraDetector();
        }

        void IInternalCameraDetector.RaiseAcquisitionStateChanged(CameraAcquisitionState value)
        {
            RaiseAcquisitionStateChanged(value);
        }

        Result<string> IInternalCameraDetector.IsDeviceProtectionActive()
        {
            return IsDeviceProtectionActive();
        }

        Result<string> IInternalCameraDetector.IsDeviceProtectionActive(Exception e)
        {
            return IsDeviceProtectionActive(e);
        }

        (RawImage resultImage, IMetadata comMetadata) IInternalCameraDetector.WaitForImageResult(
            Task<(RawImage resultImage, IMetadata comMetadata)> getFutureImageResult, CancellationToken cancellationToken)
        {
            return WaitForImageResult(getFutureImageResult, cancellationToken);
        }

        IDisposable<ICameraTask> IInternalCameraDetector<TCameraAcqParams, TCameraContext>.CreateCameraTask(ICapCameraAcquisitionMode cameraAcquisitionMode)
        {
            return CreateCameraTask(cameraAcquisitionMode);
        }

        IDisposable<ICameraContext> IInternalCameraDetector<TCameraAcqParams, TCameraContext>.CreateCameraContext(ICapCameraAcquisitionMode cameraAcquisitionMode)
        {
            return CreateCameraContext(cameraAcquisitionMode);
        }

        void IInternalCameraDetector<TCameraAcqParams, TCameraContext>.CheckAcqParametersPrerequisites(TCameraAcqParams acqParams)
        {
            CheckAcqParametersPrerequisites(acqParams);
        }

        void IInternalCameraDetector<TCameraAcqParams, TCameraContext>.PrepareGenericAcquisitionSettings(TCameraAcqParams acqParams)
        {
            PrepareGenericAcquisitionSettings(acqParams);
        }

        IDisposable<IImagePipeline> IInternalCameraDetector<TCameraAcqParams, TCameraContext>.GetImagePipeline(TCameraContext context)
        {
            return GetImagePipeline(context);
        }

        #endregion

        #region ICameraDetector Implementations

        ICameraAcqParams ICameraDetector.GetDefaultAcqParams()
        {
            return GetDefaultAcqParams();
        }

        /// <summary>
        /// Revises the parameters to what the camera can do and tells whether that changed the
        /// exposure, binning or readout area.
        /// </summary>
        protected virtual SetupVerResult VerifySetup(TCameraAcqParams acqParams)
        {
            // The fingerprint joins six camera fields with '|'. A change to any other field, such
            // as shuttering, does not count. With no shared acquisition camera it is empty both
            // times, which gives Unchanged.
            string Setup()
            {
                var camera = acqParams.ToSharedAcquisition()?.Camera;
                return camera == null ? string.Empty : $"{camera.ExposureTime}|{camera.Binning}|{camera.ReadoutArea}|{camera.FixedReadoutArea}|{camera.PreExposureTime}|{camera.PreExposurePauseTime}";
            }

            var before = Setup();
            ReviseParameters(acqParams);
            // For example, if ReviseParameters lowers ExposureTime from 1.0 to 0.5, the two
            // strings differ and the result is Modified.
            return Setup() == before ? SetupVerResult.Unchanged : SetupVerResult.Modified;
        }

        SetupVerResult ICameraDetector.VerifySetup(ICameraAcqParams acqParams)
        {
            // The parameters must be TCameraAcqParams, or the cast throws InvalidCastException.
            return VerifySetup((TCameraAcqParams)acqParams);
        }

        void ICameraDetector.Insert()
        {
            // Insertion and retraction run inside a diagnostics activity tagged with the
            // commercial name. The null-conditional call covers the case where no activity is
            // started.
            using var activity = DiagnosticsConfig.StartActivity("Inserting detector");
            activity?.SetTag("detector.name", CommercialName);

            Insert();
        }

        void ICameraDetector.Retract()
        {
            using var activity = DiagnosticsConfig.StartActivity("Retracting detector");
            activity?.SetTag("detector.name", CommercialName);

            Retract();
        }

        void ICameraDetector.ReviseParameters(ICameraAcqParams acqParameters)
        {
            ReviseParameters((TCameraAcqParams)acqParameters);
        }

        RawImageResult ICameraDetector.AcquireImage(ICameraAcqParams acqParams)
        {
            // Public acquisitions always go through SynchronizedAcquireImage, which waits for any
            // async acquisition before acquiring.
            return SynchronizedAcquireImage(acqParams);
        }

        #endregion
    }
}
