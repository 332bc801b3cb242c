/*
 * Exposes acquisition operations through IAcquisition by implementing each interface member
 * explicitly and forwarding it to a protected abstract counterpart that a derived class supplies.
 * Every forwarding call runs inside COMUtils.Try, which is given the exception types to handle and
 * a function that chooses the error message. Most calls also pass a handler that posts a UEC
 * notification with an operation-specific DevErrorCodes value. Sequence arguments are turned into
 * lists with ToList before they reach derived code, and sequence results pass through
 * ToReadOnlyCopy. Derived classes report acquisition progress through the protected Raise methods,
 * which fire the private events that callers subscribe to through IAcquisition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using Rendario.Imaging;
using Rendario.Uec.NotificationContextTEMAPPCOMMON;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4;
using COMUtils = TemApp.Core.Utilities.Extensions.COMUtils;

namespace TemApp.OneOmp.Base
{
    /// <summary>
    /// Because every IAcquisition member is implemented explicitly, callers reach this behaviour
    /// only through an IAcquisition reference. Derived classes see only the protected abstract
    /// members and never deal with COMUtils.Try or notifications themselves.
    /// </summary>
    public abstract class AcquisitionBase : DisposableObjectBase, IAcquisition
    {
        #region Events

        /// <summary>
        /// Private so that only this class can invoke it. Derived classes fire it through
        /// RaiseAcquisitionStarted, and outside subscribers attach through the explicit interface
        /// event below.
        /// </summary>
        private event EventHandler<EventArgs<double>> AcquisitionStarted;
        private event EventHandler AcquisitionFinished;

        /// <summary>
        /// These explicit accessors route IAcquisition subscriptions onto the private event, so
        /// adding and removing handlers through the interface changes the same delegate list that
        /// the Raise methods invoke.
        /// </summary>
        event EventHandler<EventArgs<double>> IAcquisition.AcquisitionStarted
        {
            add => AcquisitionStarted += value;
            remove => AcquisitionStarted -= value;
        }

        event EventHandler IAcquisition.AcquisitionFinished
        {
            add => AcquisitionFinished += value;
            remove => AcquisitionFinished -= value;
        }

        #endregion

        /// <summary>
        /// Implemented by the derived class. The interface property below wraps both its getter and
        /// its setter in COMUtils.Try.
        /// </summary>
        protected abstract ICameraDetector CurrentCamera { get; set; }
        ICameraDetector IAcquisition.CurrentCamera
        {
            get
            {
                // The message selector compares exact types, so only a plain AcquisitionException
                // keeps its own message. A subclass of it, or any other exception, gets the
                // generic text. The handler posts the enum's default DevErrorCodes value and
                // returns a (false, null) pair typed as ICameraDetector.
                return COMUtils.Try(() => CurrentCamera,
                typeof(AcquisitionException),
                x => x.GetType() == typeof(AcquisitionException) ? x.Message : "Error while getting selected camera.",
                typeof(Exception), true, null,
                x => { PostUECNotification(x, default(DevErrorCodes)); return (false, (ICameraDetector)null); });
            }
            set
            {
                // Unlike the getter, a failure here is reported as Remote_Call_failure. The
                // handler still returns an ICameraDetector-typed pair even though the setter
                // yields nothing to the caller.
                COMUtils.Try(() => CurrentCamera = value,
                 typeof(AcquisitionException),
                 x => x.GetType() == typeof(AcquisitionException) ? x.Message : "Error while selecting camera.",
                 typeof(Exception), true, null,
                  x => { PostUECNotification(x, DevErrorCodes.Remote_Call_failure); return (false, (ICameraDetector)null); });
            }
        }

        protected abstract IEnumerable<ICameraDetector> AvailableCameras { get; }
        IList<ICameraDetector> IAcquisition.AvailableCameras
        {
            get
            {
                // The message is built by ErrorCodes.OverrideCOMMessage from the failing exception
                // and this member's name. Failures are posted with the default DevErrorCodes
                // value.
                return COMUtils.Try(() => AvailableCameras.ToReadOnlyCopy(),
                typeof(AcquisitionException),
                x => ErrorCodes.OverrideCOMMessage(x, nameof(AvailableCameras)),
                typeof(Exception), true, null,
                x => { PostUECNotification(x, default(DevErrorCodes)); return (false, (IList<ICameraDetector>)null); });
            }
        }

        protected abstract bool IsFlucamOnAcquisitionServer { get; }
        bool IAcquisition.IsFlucamOnAcquisitionServer
        {
            get
            {
                // Both the message function and the handler are null here, so this class posts no
                // UEC notification when the derived getter fails.
                return COMUtils.Try(() => IsFlucamOnAcquisitionServer,
                typeof(AcquisitionException), null, typeof(Exception), true, null, null);
            }
        }

        protected abstract ICameraSetting GetCameraSetting(string name);
        ICameraSetting IAcquisition.GetCameraSetting(string name)
        {
            // No notification handler is passed, so a failure in the derived lookup is not posted
            // from this class. Its message still goes through OverrideCOMMessage.
            return COMUtils.Try(() => GetCameraSetting(name),
                typeof(AcquisitionException),
                x => ErrorCodes.OverrideCOMMessage(x, nameof(GetCameraSetting)),
                typeof(Exception), true, null, null);
        }

        #region Acquisition

        protected abstract RawImage AcquireImage(IScanningDetector scanningDetector, IRasterScanParams scanParams);
        RawImage IAcquisition.AcquireImage(IScanningDetector scanningDetector, IRasterScanParams scanParams)
        {
            // This overload takes a scanning detector. Like every raster-scan and STEM member in
            // this class, it reports failures as Add_scan_channel_failure.
            return COMUtils.Try(() => AcquireImage(scanningDetector, scanParams),
                typeof(AcquisitionException),
                x => ErrorCodes.OverrideCOMMessage(x, nameof(AcquireImage)),
                typeof(Exception), true, null,
                x => { PostUECNotification(x, DevErrorCodes.Add_scan_channel_failure); return (false, (RawImage)null); });
        }

        /// <summary>
        /// This overload takes a pixelating detector. It shares the error handling and notification
        /// code of the scanning-detector overload.
        /// </summary>
        protected abstract RawImage AcquireImage(IPixelatingDetector pixelatingDetector, IRasterScanParams scanParams);
        RawImage IAcquisition.AcquireImage(IPixelatingDetector pixelatingDetector, IRasterScanParams scanParams)
        {
            return COMUtils.Try(() => AcquireImage(pixelatingDetector, scanParams),
                typeof(AcquisitionException),
                x => ErrorCodes.OverrideCOMMessage(x, nameof(AcquireImage)),
                typeof(Exception), true, null,
                x => { PostUECNotification(x, DevErrorCodes.Add_scan_channel_failure); return (false, (RawImage)null); });
        }

        protected abstract IEnumerable<KeyValuePair<string, RawImage>> AcquireImages(IList<IScanningDetector> scanningDetectors, IRasterScanParams scanParams);
        IEnumerable<KeyValuePair<string, RawImage>> IAcquisition.AcquireImages(IEnumerable<IScanningDetector> scanningDetectors, IRasterScanParams scanParams)
        {
            // ToList runs inside the lambda, so enumerating the caller's sequence happens under
            // Try's handlers. That includes the ArgumentNullException that ToList raises for a
            // null argument. The derived method then receives an IList it can index.
            return COMUtils.Try(() => AcquireImages(scanningDetectors.ToList(), scanParams).ToReadOnlyCopy(),
                typeof(AcquisitionException),
                x => ErrorCodes.OverrideCOMMessage(x, nameof(AcquireImages)),
                typeof(Exception), true, null,
                x => { PostUECNotification(x, DevErrorCodes.Add_scan_channel_failure); return (false, (IList<KeyValuePair<string, RawImage>>)null); });
        }

        protected abstract IEnumerable<KeyValuePair<string, RawImage>> AcquireImages(IList<IScanningDetector> scanningDetectors, IList<IPixelatingDetector> pixelatingDetectors,
            IRasterScanParams scanParams);
        IEnumerable<KeyValuePair<string, RawImage>> IAcquisition.AcquireImages(IEnumerable<IScanningDetector> scanningDetectors,
            IEnumerable<IPixelatingDetector> pixelatingDetectors, IRasterScanParams scanParams)
        {
            // Both input sequences are converted into lists before the derived call runs, the
            // scanning detectors first. A failure in either conversion is handled exactly like a
            // failure in the acquisition itself.
            return COMUtils.Try(() => AcquireImages(scanningDetectors.ToList(), pixelatingDetectors.ToList(), scanParams).ToReadOnlyCopy(),
                typeof(AcquisitionException),
                x => ErrorCodes.OverrideCOMMessage(x, nameof(AcquireImages)),
                typeof(Exception), true, null,
                x => { PostUECNotification(x, DevErrorCodes.Add_scan_channel_failure); return (false, (IList<KeyValuePair<string, RawImage>>)null); });
        }

        protected abstract IEnumerable<KeyValuePair<string, RawImageResult>> AcquireImagesWithMetadata(IList<IScanningDetector> scanningDetectors, IRasterScanParams scanParams);
        IEnumerable<KeyValuePair<string, RawImageResult>> IAcquisition.AcquireImagesWithMetadata(IEnumerable<IScanningDetector> scanningDetectors, IRasterScanParams scanParams)
        {
            // Mirrors AcquireImages for scanning detectors only, but each value is a
            // RawImageResult. The string keys come entirely from the derived implementation.
            return COMUtils.Try(() => AcquireImagesWithMetadata(scanningDetectors.ToList(), scanParams).ToReadOnlyCopy(),
                typeof(AcquisitionException),
                x => ErrorCodes.OverrideCOMMessage(x, nameof(AcquireImagesWithMetadata)),
                typeof(Exception), true, null,
                x => { PostUECNotification(x, DevErrorCodes.Add_scan_channel_failure); return (false, (IList<KeyValuePair<string, RawImageResult>>)null); });
        }

        protected abstract IEnumerable<KeyValuePair<string, RawImageResult>> AcquireImagesWithMetadata(IList<IScanningDetector> scanningDetectors, IList<IPixelatingDetector> pixelatingDetectors,
            IRasterScanParams scanParams);
        IEnumerable<KeyValuePair<string, RawImageResult>> IAcquisition.AcquireImagesWithMetadata(IEnumerable<IScanningDetector> scanningDetectors,
            IEnumerable<IPixelatingDetector> pixelatingDetectors, IRasterScanParams scanParams)
        {
            // This is the combined scanning and pixelating variant. Both sequences are listed
            // inside the lambda, and the result goes through ToReadOnlyCopy before it is returned.
            return COMUtils.Try(() => AcquireImagesWithMetadata(scanningDetectors.ToList(), pixelatingDetectors.ToList(), scanParams).ToReadOnlyCopy(),
                typeof(AcquisitionException),
                x => ErrorCodes.OverrideCOMMessage(x, nameof(AcquireImagesWithMetadata)),
                typeof(Exception), true, null,
                x => { PostUECNotification(x, DevErrorCodes.Add_scan_channel_failure); return (false, (IList<KeyValuePair<string, RawImageResult>>)null); });
        }

        #region CCD 

        protected abstract RawImage AcquireCcdImage(IFluCamDetector cameraDetector, double exposureTime, double gain);
        RawImage IAcquisition.AcquireCcdImage(IFluCamDetector cameraDetector, double exposureTime, double gain)
        {
            // exposureTime and gain are passed through unchanged, and no range check is done here.
            // The CCD and Flucam members report failures as Acquisition_exposure_failure.
            return COMUtils.Try(() => AcquireCcdImage(cameraDetector, exposureTime, gain),
                typeof(AcquisitionException),
                x => ErrorCodes.OverrideCOMMessage(x, nameof(AcquireCcdImage)),
                typeof(Exception), true, null,
                x => { PostUECNotification(x, DevErrorCodes.Acquisition_exposure_failure); return (false, (RawImage)null); });
        }

        protected abstract RawImage AcquireCcdImage(IFluCamDetector cameraDetector, IFlucamAcqParams acqParams);
        RawImage IAcquisition.AcquireCcdImage(IFluCamDetector cameraDetector, IFlucamAcqParams acqParams)
        {
            // This overload bundles its settings in IFlucamAcqParams and uses the same message and
            // notification handling as the exposure/gain overload.
            return COMUtils.Try(() => AcquireCcdImage(cameraDetector, acqParams),
                typeof(AcquisitionException),
                x => ErrorCodes.OverrideCOMMessage(x, nameof(AcquireCcdImage)),
                typeof(Exception), true, null,
                x => { PostUECNotification(x, DevErrorCodes.Acquisition_exposure_failure); return (false, (RawImage)null); });
        }

        protected abstract RawImageResult AcquireCcdImage(ICameraSetting camera);
        RawImageResult IAcquisition.AcquireCcdImage(ICameraSetting camera)
        {
            // This is the only CCD overload without a notification handler, so a failure is not
            // posted from this class.
            return COMUtils.Try(() => AcquireCcdImage(camera),
                typeof(AcquisitionException),
                x => ErrorCodes.OverrideCOMMessage(x, nameof(AcquireCcdImage)),
                typeof(Exception), true, null, null);
        }

        protected abstract RawImage ActivateCcdAcquisition(IContinuousAcquisition detector, ICameraAcqParams acqParams, long integrationCount);
        RawImage IAcquisition.ActivateCcdAcquisition(IContinuousAcquisition detector, ICameraAcqParams acqParams, long integrationCount)
        {
            // Any exception that is not exactly AcquisitionException is replaced with the generic
            // start-failure text. The failure is posted as Remote_Call_failure rather than as an
            // exposure error.
            return COMUtils.Try(() => ActivateCcdAcquisition(detector, acqParams, integrationCount),
                typeof(AcquisitionException),
                x => x.GetType() == typeof(AcquisitionException) ? x.Message : "Error while starting CCD live acquisition. Check whether TIA is running and no another acquisition is running.",
                typeof(Exception), true, null,
                x => { PostUECNotification(x, DevErrorCodes.Remote_Call_failure); return (false, (RawImage)null); });
        }

        protected abstract void DeactivateCcdAcquisition(IContinuousAcquisition detector);
        void IAcquisition.DeactivateCcdAcquisition(IContinuousAcquisition detector)
        {
            // This is a void operation, so the handler returns a plain false instead of a value
            // tuple, matching the action form of Try.
            COMUtils.Try(() => DeactivateCcdAcquisition(detector),
               typeof(AcquisitionException),
               x => x.GetType() == typeof(AcquisitionException) ? x.Message : "Error while stopping CCD live acquisition.",
               typeof(Exception), true, null,
               x => { PostUECNotification(x, DevErrorCodes.Remote_Call_failure); return false; });
        }

        protected abstract RawImage ActivateFlucamAcquisition(IFluCamDetector cameraDetector, IFlucamAcqParams acqParams, long integrationCount);
        RawImage IAcquisition.ActivateFlucamAcquisition(IFluCamDetector cameraDetector, IFlucamAcqParams acqParams, long integrationCount)
        {
            // integrationCount is forwarded as is. Any validation of it belongs to the derived
            // class.
            return COMUtils.Try(() => ActivateFlucamAcquisition(cameraDetector, acqParams, integrationCount),
                typeof(AcquisitionException),
                x => ErrorCodes.OverrideCOMMessage(x, nameof(ActivateFlucamAcquisition)),
                typeof(Exception), true, null,
                x => { PostUECNotification(x, DevErrorCodes.Acquisition_exposure_failure); return (false, (RawImage)null); });
        }

        protected abstract void DeactivateFlucamAcquisition(IFluCamDetector detector);
        void IAcquisition.DeactivateFlucamAcquisition(IFluCamDetector detector)
        {
            // The stop call posts Acquisition_exposure_failure, the same code its matching
            // activate call uses.
            COMUtils.Try(() => DeactivateFlucamAcquisition(detector),
                typeof(AcquisitionException),
                x => ErrorCodes.OverrideCOMMessage(x, nameof(DeactivateFlucamAcquisition)),
                typeof(Exception), true, null,
                x => { PostUECNotification(x, DevErrorCodes.Acquisition_exposure_failure); return false; });
        }
        #endregion

        #region STEM
        protected abstract RawImage ActivateContinuousImaging(IScanningDetector scanningDetector, IRasterScanParams scanParams, long averageCount);
        RawImage IAcquisition.ActivateContinuousImaging(IScanningDetector scanningDetector, IRasterScanParams scanParams, long averageCount)
        {
            // averageCount is forwarded unchanged, with no range check done here.
            return COMUtils.Try(() => ActivateContinuousImaging(scanningDetector, scanParams, averageCount),
                typeof(AcquisitionException),
                x => ErrorCodes.OverrideCOMMessage(x, nameof(ActivateContinuousImaging)),
                typeof(Exception), true, null,
                x => { PostUECNotification(x, DevErrorCodes.Add_scan_channel_failure); return (false, (RawImage)null); });
        }

        protected abstract void ActivateSynchronizedImaging(IList<IScanningDetector> scanningDetector, IRasterScanParams scanParams);
        void IAcquisition.ActivateSynchronizedImaging(IEnumerable<IScanningDetector> scanningDetector, IRasterScanParams scanParams)
        {
            // The detector sequence is listed inside the lambda, so a null or faulty sequence is
            // handled like a failure of the activation itself.
            COMUtils.Try(() => ActivateSynchronizedImaging(scanningDetector.ToList(), scanParams),
                typeof(AcquisitionException),
                x => ErrorCodes.OverrideCOMMessage(x, nameof(ActivateSynchronizedImaging)),
                typeof(Exception), true, null,
                x => { PostUECNotification(x, DevErrorCodes.Add_scan_channel_failure); return false; });
        }

        protected abstract IEnumerable<KeyValuePair<string, RawImage>> AcquireNextSynchronizedFrames();
        IEnumerable<KeyValuePair<string, RawImage>> IAcquisition.AcquireNextSynchronizedFrames()
        {
            // The frame collection from the derived class goes through ToReadOnlyCopy inside Try,
            // so a failure there is reported with this member's message and notification.
            return COMUtils.Try(() => AcquireNextSynchronizedFrames().ToReadOnlyCopy(),
                typeof(AcquisitionException),
                x => ErrorCodes.OverrideCOMMessage(x, nameof(AcquireNextSynchronizedFrames)),
                typeof(Exception), true, null,
                x => { PostUECNotification(x, DevErrorCodes.Add_scan_channel_failure); return (false, (IList<KeyValuePair<string, RawImage>>)null); });
        }

        protected abstract RawImage AcquireNextSynchronizedFrame();
        RawImage IAcquisition.AcquireNextSynchronizedFrame()
        {
            // This is the single-frame variant. It uses the same Add_scan_channel_failure
            // notification as the multi-frame call.
            return COMUtils.Try(() => AcquireNextSynchronizedFrame(),
                typeof(AcquisitionException),
                x => ErrorCodes.OverrideCOMMessage(x, nameof(AcquireNextSynchronizedFrame)),
                typeof(Exception), true, null,
                x => { PostUECNotification(x, DevErrorCodes.Add_scan_channel_failure); return (false, (RawImage)null); });
        }

        protected abstract void DeactivateAcquisition();
        void IAcquisition.DeactivateAcquisition()
        {
            // It uses an exact-type message check like the CCD start and stop calls. A subclass of
            // AcquisitionException therefore gets the generic stop text.
            COMUtils.Try(() => DeactivateAcquisition(),
                typeof(AcquisitionException),
                x => x.GetType() == typeof(AcquisitionException) ? x.Message : "Error stopping live STEM acquisition.",
                typeof(Exception), true, null,
                x => { PostUECNotification(x, DevErrorCodes.Add_scan_channel_failure); return false; });
        }
        #endregion

        #endregion

        #region Scanning

        protected abstract IEnumerable<IResolution> GetSupportedScanningResolutions();
        IList<IResolution> IAcquisition.GetSupportedScanningResolutions()
        {
            // Failures are posted with the default DevErrorCodes value, as are the camera list and
            // FindFluCam failures.
            return COMUtils.Try(() => GetSupportedScanningResolutions().ToReadOnlyCopy(),
                typeof(AcquisitionException),
                x => ErrorCodes.OverrideCOMMessage(x, nameof(GetSupportedScanningResolutions)),
                typeof(Exception), true, null,
                x => { PostUECNotification(x, default(DevErrorCodes)); return (false, (IList<IResolution>)null); });
        }

        protected abstract RangeData<double> GetDwellTimeMinMax();
        void IAcquisition.GetDwellTimeMinMax(out double dwellTimeMin, out double dwellTimeMax)
        {
            // The method group is passed directly. The second exception type and the handler are
            // null, so only AcquisitionException messages are rewritten here and no notification
            // is posted.
            var data = COMUtils.Try(GetDwellTimeMinMax, typeof(AcquisitionException),
                x => ErrorCodes.OverrideCOMMessage(x, nameof(GetDwellTimeMinMax)),
                null, true, null, null);
            // Unpacks the range that the derived class returns into the two out parameters the
            // interface expects.
            dwellTimeMin = data.Minimum;
            dwellTimeMax = data.Maximum;
        }

        protected abstract IFluCamDetector FindFluCam();
        IFluCamDetector IAcquisition.FindFluCam()
        {
            // Failures are posted with the default DevErrorCodes value rather than an
            // acquisition-specific code.
            return COMUtils.Try(() => FindFluCam(),
             typeof(AcquisitionException),
             x => ErrorCodes.OverrideCOMMessage(x, nameof(FindFluCam)),
             typeof(Exception), true, null,
             x => { PostUECNotification(x, default(DevErrorCodes)); return (false, (IFluCamDetector)null); });
        }

        #endregion

        #region LiveImageUpdater

        public ILiveImageUpdater LiveImageUpdater { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Both dependencies go through ThrowWhenNull before they are stored. PlatformAccess must
        /// be set here, because PostUECNotification reads it whenever a wrapped call fails.
        /// </summary>
        protected AcquisitionBase(IDisposeStack disposeStack, IInstrument instrument, IPlatformAccess platformAccess)
            : base(disposeStack)
        {
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            // GetType returns the runtime type, so log entries name the concrete derived class
            // instead of AcquisitionBase.
            Log = new LogMessage(Constants.LogOriginator, GetType());
        }

        #endregion Constructor

        #region Protected Properties

        protected ILogMessage Log { get; }
        protected IInstrument Instrument { get; }
        protected IPlatformAccess PlatformAccess { get; }

        /// <summary>
        /// Virtual, so a derived class can change how failures are reported. This version always
        /// posts against DevInstances.Microscope and sends exception.ToString(), which includes the
        /// exception type, message and stack trace.
        /// </summary>
        protected virtual void PostUECNotification(Exception exception, DevErrorCodes error)
        {
            PlatformAccess.UECNotifications.PostNotification(DevInstances.Microscope, error, exception.ToString());
        }
        #endregion
        #region Protected Methods

        /// <summary>
        /// Derived classes call this when an acquisition begins. frameTime becomes the event
        /// payload without change. The null-conditional invoke makes the call do nothing when no
        /// one has subscribed.
        /// </summary>
        protected void RaiseAcquisitionStarted(double frameTime)
        {
            AcquisitionStarted?.Invoke(this, new EventArgs<double>(frameTime));
        }

        protected void RaiseAcquisitionFinished()
        {
            // Fires the finish event with EventArgs.Empty. Like the start event, it does nothing
            // when there are no subscribers.
            AcquisitionFinished?.Invoke(this, System.EventArgs.Empty);
        }

        #endregion Protected Methods
    }
}
