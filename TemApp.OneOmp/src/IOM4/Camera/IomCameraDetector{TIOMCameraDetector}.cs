/*
 * Adapts a COM camera detector, constrained to ICameraDetector2, to the members that
 * IomCameraDetectorBase asks for. Most read-only properties pass a lambda to CacheProperty that
 * reads the wrapped IOMCameraDetector and converts the COM value with a To... extension method.
 * State, insertion state and shutter are read from the detector on every access instead. The
 * constructor gets the detector's ICameraDetector2Events_Event view and, unless told to skip,
 * registers availability and insertion handlers whose registration is pushed onto the dispose
 * stack. Task, context and exposure-settings objects are created by calling the detector through
 * the platform's COM dispatcher at Render priority, and unsupported features report false or throw
 * NotSupportedException.
 */
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using Rendario.Common.gen;
using IomAcquisitionCameraRCW;
using IomAcquisitionCoreRCW;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Linq;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Omp.Interface.Types;
using OmpInterface = Rendario.Applications.Common.Omp.Interface;
using TemApp.OneOmp.Generic.Camera;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Dispose;
using IOMICameraDetector2Events = IomAcquisitionCameraRCW.ICameraDetector2Events_Event;


namespace TemApp.OneOmp.IOM4.Camera
{
    using TemApp.Core.Utilities;
    using COMUtils = TemApp.Core.Utilities.Extensions.COMUtils;
    using GenericsUtils = TemApp.Core.Utilities.Extensions.GenericsUtils;
    using CameraAcquisitionMode = Rendario.Applications.Common.Omp.Interface.Types.CameraAcquisitionMode;

    /// <summary>
    /// Implementation of <see cref="OMPInstrument.ICameraDetector"/> to handle access to
    /// <see cref="IOM.CameraDetector"/> instances.
    /// </summary>
    public partial class IomCameraDetector<TIOMCameraDetector> : IomCameraDetectorBase<TIOMCameraDetector>
        where TIOMCameraDetector : class, IomAcquisitionCameraRCW.ICameraDetector2
    {
        /// <summary>
        /// Returns false, which matches the empty CapAcquisitionModes array and the placeholder
        /// that CreateCameraAcquisitionMode returns.
        /// </summary>
        protected override bool SupportsCapabilities => false;


        protected override Detector Id => CacheProperty(() => IOMCameraDetector.Location.ToOmpDetector());


        protected override Guid PhysicalDeviceId => Guid.Empty;


        /// <summary>
        /// Evaluated on every read rather than through CacheProperty, because availability can
        /// change while running. OnIsAvailableChanged uses the same mapping, true to Ready and
        /// false to NotAvailable, when it pushes updates.
        /// </summary>
        protected override CameraState State => IOMCameraDetector.IsAvailable() ? CameraState.Ready : CameraState.NotAvailable;


        /// <summary>
        /// Constant text that does not depend on the current State.
        /// </summary>
        protected override string NotOperationalReason => Constants.ReasonNotAvailable;


        protected override string Name => CacheProperty(() => IOMCameraDetector.Name);


        /// <summary>
        /// Queries the optional IDetectorIdentification interface through As. If that yields null,
        /// or its CommercialName is null, the Name property is used instead.
        /// </summary>
        protected override string CommercialName => CacheProperty(() => IOMCameraDetector.As<IomAcquisitionCoreRCW.IDetectorIdentification>()?.CommercialName ?? Name);


        protected override Rendario.SharedObjects.CameraLocation Location => CacheProperty(() => IOMCameraDetector.Location.ToOmpCameraLocation());


        /// <summary>
        /// Insertable is taken from the detector's retractable flag, so only a retractable camera
        /// reports that it can be inserted.
        /// </summary>
        protected override bool Insertable => CacheProperty(() => IOMCameraDetector.IsRetractable());


        /// <summary>
        /// Read live and not cached, because OnInsertionStateChanged reports changes to the same
        /// value.
        /// </summary>
        protected override OmpInterface.DetectorInsertionState InsertionState => IOMCameraDetector.GetInsertionState().ToOmpDetectorInsertionState();


        /// <summary>
        /// Taken from the instrument-wide OMP configuration rather than from the detector, so every
        /// detector of this class on one instrument reports the same delay.
        /// </summary>
        protected override double InsertionDelay
            => CacheProperty(() => Instrument.OmpConfiguration.CameraInsertionDelay);


        protected override IVector PixelSize
            => CacheProperty(() => IOMCameraDetector.PixelSize.ToVector());


        protected override bool DoseSensitive
            => CacheProperty(() => IOMCameraDetector.IsDoseSensitive);


        protected override OmpInterface.CorrectionMode[] SupportedCorrectionModes
            => CacheProperty(() => IOMCameraDetector.SupportedCorrectionModes
                                                    .Select(x => x.ToOmpCorrectionMode())
                                                    .ToArray());


        /// <summary>
        /// A fixed list of Full, Half and Quarter that is not queried from the detector.
        /// </summary>
        protected override CameraReadoutArea[] SupportedReadoutAreas
            => CacheProperty(() => new[] { CameraReadoutArea.Full, CameraReadoutArea.Half, CameraReadoutArea.Quarter });


        protected override bool SupportsPreExposure
            => CacheProperty(() => IOMCameraDetector.SupportsPreExposure);


        protected override bool SupportsShutterControl => true;


        protected override ShutteringMode ShutteringMode
        {
            // The getter reads the detector's current shutter on each access. The setter converts
            // the OMP value to the IOM shutter before writing it.
            get => IOMCameraDetector.GetShutter().ToOmpShutteringMode();
            set => IOMCameraDetector.SetShutter(value.ToIomCameraShutter());
        }


        protected override ShutteringMode[] AvailableShutteringModes
            => CacheProperty(() => IOMCameraDetector.AvailableShutters.Select(iomShutterMode => iomShutterMode.ToOmpShutteringMode()).ToArray());


        protected override IResolution[] SupportedPixelBinningValues
            => CacheProperty(() =>
            {
                // Converts each detector binning value with ToResolution into a list and returns
                // it as an array. An empty detector list gives an empty array.
                var supportedSizes = new System.Collections.Generic.List<IResolution>();
                foreach(var size in IOMCameraDetector.SupportedPixelBinningValues)
                {
                    supportedSizes.Add(size.ToResolution());
                }
                return supportedSizes.ToArray();
            });


        protected override Rectangle MaximumReadOutArea
            => CacheProperty(() => IOMCameraDetector.MaximumReadOutArea.ToRectangle());

        protected override CameraAcquisitionMode[] SupportedAcquisitionModes
            => CacheProperty(() =>
                {
                    var supportedAcquisitionModes = new System.Collections.Generic.List<CameraAcquisitionMode>();
                    // Checks whether the detector also implements ICameraDetector3. When it does,
                    // that interface's acquisition-mode list is used as it is and the boolean
                    // flags below are not read.
                    var cameraDetector3Result = IOMCameraDetector.Supports<ICameraDetector3>();
                    if (cameraDetector3Result.Succeeded)
                    {
                        var iomSupportedAcquisitionModes = cameraDetector3Result.Value.SupportedAcquisitionModes;
                        // Indexed loop bounded by the COM collection's Count. Each entry is
                        // converted with ToOmpCameraAcquisitionMode.
                        for (int i = 0; i < iomSupportedAcquisitionModes.Count; i++)
                        {
                            supportedAcquisitionModes.Add(iomSupportedAcquisitionModes[i].ToOmpCameraAcquisitionMode());
                        }
                    }
                    else
                    {
                        // Fallback for detectors without ICameraDetector3: two flags give at most
                        // two modes. For example, a detector that supports only single acquisition
                        // yields [SingleRecording], and one that supports neither yields an empty
                        // array.
                        if (IOMCameraDetector.SupportsContinuousImageAcquisition)
                        {
                            supportedAcquisitionModes.Add(CameraAcquisitionMode.ChannelsRecording);
                        }

                        if (IOMCameraDetector.SupportsSingleImageAcquisition)
                        {
                            supportedAcquisitionModes.Add(CameraAcquisitionMode.SingleRecording);
                        }
                    }


                    return supportedAcquisitionModes.ToArray();
                });

        protected override CapAcquisitionMode[] CapAcquisitionModes
            => Array.Empty<CapAcquisitionMode>();

        protected override bool SupportsElectronCounting => true;

        protected override bool SupportsOptimalConversionRange => false;

        /// <summary>
        /// Pairs with SupportsOptimalConversionRange being false. Reading it throws
        /// NotSupportedException with a message built from the property name.
        /// </summary>
        protected override RangeData<double> OptimalConversionRange
            => throw new NotSupportedException(GetNotSupportedMessage(nameof(OptimalConversionRange)));

        protected override bool SupportsProtectionStatus => false;

        /// <summary>
        /// Pairs with SupportsProtectionStatus being false, and throws in the same way.
        /// </summary>
        protected override IProtectionStatus ProtectionStatus
            => throw new NotSupportedException(GetNotSupportedMessage(nameof(ProtectionStatus)));

        protected override bool IgnoreUnavailableStorageSystem
        {
            // Both reading and writing throw, so this property has no value on this detector type.
            get => throw new NotSupportedException(GetNotSupportedMessage(nameof(IgnoreUnavailableStorageSystem)));
            set => throw new NotSupportedException(GetNotSupportedMessage(nameof(IgnoreUnavailableStorageSystem)));
        }

        /// <summary>
        /// Initializes a new instance of <see cref="IomCameraDetector{TIOMCameraDetector}"/>.
        /// </summary>
        /// <param name="disposeStack">The dispose stack of the new camera detector.</param>
        /// <param name="platformAccess">The platform access.</param>
        /// <param name="instrument">The instrument.</param>
        /// <param name="iomCameraDetector">The existing IOM camera detector.</param>
        /// <param name="skipEventSubscription">The flag to define whether to skip events or subscribe.</param>
        public IomCameraDetector(IDisposeStack disposeStack,
                                 IPlatformAccess platformAccess,
                                 IInstrument instrument,
                                 TIOMCameraDetector iomCameraDetector,
                                 bool skipEventSubscription = false)
            : base(disposeStack, platformAccess, instrument, iomCameraDetector)
        {
            // The events view is resolved even when subscription is skipped, so a detector without
            // ICameraDetector2Events_Event fails construction in ThrowWhenNull in either case. The
            // message uses the alias name IOMICameraDetector2Events.
            var events = iomCameraDetector
                        .As<IomAcquisitionCameraRCW.ICameraDetector2Events_Event>()
                        .ThrowWhenNull($"{nameof(IOMICameraDetector2Events)}");

            if (!skipEventSubscription)
            {
                SubscribeToEvents(events);
            }
        }

        /// <inheritdoc/>
        protected override bool IsEnabled() => IOMCameraDetector.IsEnabled();

        /// <inheritdoc/>
        protected override void Enable() => IOMCameraDetector.EnableWhenNeeded();

        /// <inheritdoc/>
        protected override void Disable() => IOMCameraDetector.DisableWhenNeeded();

        /// <inheritdoc/>
        protected override void Insert() => IOMCameraDetector.InsertWhenNeeded();

        /// <inheritdoc/>
        protected override void Retract() => IOMCameraDetector.RetractWhenNeeded();

        protected override IDisposable<ICapCameraAcquisitionMode> CreateCameraAcquisitionMode(CapAcquisitionMode acquisitionMode)
        {
            // Returns the shared NotCapAvailableCameraAcquisitionMode instance, wrapped as a
            // disposable, whatever mode is requested.
            return NotCapAvailableCameraAcquisitionMode.Instance.ToDisposable();
        }

        protected override IDisposable<OmpInterface.Interface.ICameraTask> CreateCameraTask(ICapCameraAcquisitionMode _)
        {
            // CreateTask runs through PlatformAccess.COMDispatcher at Render priority, and Invoke
            // returns its result. The IOM task is then wrapped in a CameraTask and handed to the
            // caller as a disposable.
            var iomCameraTask = PlatformAccess.COMDispatcher.Invoke(() => IOMCameraDetector.CreateTask(), global::TemApp.Core.Utilities.Dispatchers.DispatcherPriority.Render);
            return new CameraTask(PlatformAccess, iomCameraTask, true).ToDisposable();
        }

        protected override IDisposable<OmpInterface.Interface.ICameraContext> CreateCameraContext(ICapCameraAcquisitionMode _)
        {
            var iomCameraContext = PlatformAccess.COMDispatcher.Invoke(() => IOMCameraDetector.CreateContext(), global::TemApp.Core.Utilities.Dispatchers.DispatcherPriority.Render);
            // Uses the same dispatcher pattern as CreateCameraTask. CameraContext also receives
            // this detector.
            return new CameraContext(PlatformAccess, this, iomCameraContext, true).ToDisposable();
        }

        protected override IDisposable<OmpInterface.Interface.ICameraExposureSettings> CreateCameraExposureSettings(ICapCameraAcquisitionMode _)
        {
            var iomCameraExposureSettings = PlatformAccess.COMDispatcher.Invoke(() => IOMCameraDetector.CreateExposureSettings(), global::TemApp.Core.Utilities.Dispatchers.DispatcherPriority.Render);
            // Unlike the task and context wrappers, CameraExposureSettings is built without
            // PlatformAccess.
            return new CameraExposureSettings(iomCameraExposureSettings, true).ToDisposable();
        }

        private void SubscribeToEvents(IomAcquisitionCameraRCW.ICameraDetector2Events_Event events)
        {
            // Passes the attach and detach methods to Associate and pushes the result onto
            // DisposeStack. This ties the handler registration to the lifetime of this detector's
            // dispose stack.
            DisposeStack.Push(events.Associate(AttachEventHandlers, DetachEventHandlers));
        }

        private void AttachEventHandlers(IomAcquisitionCameraRCW.ICameraDetector2Events_Event events)
        {
            events.IsAvailableChanged += OnIsAvailableChanged;
            events.InsertionStateChanged += OnInsertionStateChanged;
        }

        private void DetachEventHandlers(IomAcquisitionCameraRCW.ICameraDetector2Events_Event events)
        {
            // Removes exactly the two handlers added in AttachEventHandlers, so no registration is
            // left behind.
            events.IsAvailableChanged -= OnIsAvailableChanged;
            events.InsertionStateChanged -= OnInsertionStateChanged;
        }

        private void OnIsAvailableChanged(bool isAvailable)
        {
            // Uses the same mapping as the State property, so pushed and polled states agree.
            RaiseStateChanged(isAvailable ? CameraState.Ready : CameraState.NotAvailable);
        }

        private void OnInsertionStateChanged(IomAcquisitionCoreRCW.DetectorInsertionState value)
        {
            // Converts with the same extension that the InsertionState property uses before
            // raising the change.
            RaiseInsertionStateChanged(value.ToOmpDetectorInsertionState());
        }
    }
}
