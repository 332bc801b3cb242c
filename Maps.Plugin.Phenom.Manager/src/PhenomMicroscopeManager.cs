using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Types;
using Length = Rendario.Applications.Perseus.Base.Types.Length;
using Angle = Rendario.Applications.Perseus.Base.Types.Angle;
using PointD = PhenomWorld.Net.PointD;
using Maps.Common.Extensions;
using Maps.LoggingService;
using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugins.DataTypes;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Interfaces.Services.NotificationPopupService;
using Maps.Plugins.Services.Layers.DataCache;
using PhenomWorld.Net;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;
using Decimal = Maps.Common.Types.Decimal;

namespace Maps.Plugin.Phenom.Manager
{
    /// <summary> Phenom microscope manager. </summary>
    public class PhenomMicroscopeManager : IPhenomMicroscopeManager, IMicroscopeManager, IPluginInteroperability,
        IPluginDescriptor, IStageLimitsGeometry, IStageGeometry, IScanRotation
    {
        /// <summary> The link to the Phenom API. </summary>
        /// <value> The phenom. </value>
        public IPhenom Phenom { get; private set; }

        /// <summary> Unique identifier for the plugin GUID. </summary>
        /// <value> The plugin GUID. </value>
        public Guid PluginGuid => PluginGuidHolder.Guid;

        /// <summary> This will tell whether the program can connect to a device or not. </summary>
        /// <value> <c>true</c> if this instance is online; otherwise, <c>false</c>. </value>
        public static readonly bool Online;

        /// <summary> The system lock service. </summary>
        private readonly ISystemLockService systemLockService;

        private readonly ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache;
        private readonly INotificationPopupService notificationPopupService;
        private readonly IDialogService dialogService;

        public static string MapsLockId { get; }

        /// <summary> Initializes the <see cref="PhenomMicroscopeManager"/> structure variable. </summary>
        static PhenomMicroscopeManager()
        {
            // The machine name makes the lock id distinct per workstation; it is compared against
            // the exclusive-access message to tell our own lock from another process's.
            MapsLockId = $"Maps-{Environment.MachineName}";
            // Read external configuration
            var configFile =
                ConfigurationManager.OpenExeConfiguration(typeof(PhenomMicroscopeManager).Assembly.Location);
            // The configuration is read from this plugin assembly's own .config file, not the host
            // application's. When the setting is absent or empty, Online keeps its default false;
            // a value that is not "true" or "false" makes bool.Parse throw, which fails the type
            // initializer.
            var settingsSection = (AppSettingsSection) configFile?.GetSection("appSettings");
            var onlineSetting = settingsSection?.Settings["Online"]?.Value;
            if (onlineSetting != null)
                if (!string.IsNullOrEmpty(onlineSetting))
                    Online = bool.Parse(onlineSetting);
        }

        #region Status variables

        /// <summary> The current stage position. </summary>
        private Position currentStagePosition = new Position(Length.Zero, Length.Zero, null, null, null, null);

        /// <summary> Gets or sets the current stage position. </summary>
        /// <value> The current position. </value>
        public Position CurrentStagePosition
        {
            get => currentStagePosition;
            private set
            {
                if (currentStagePosition != value)
                {
                    currentStagePosition = value;
                    CurrentStagePositionChanged?.Invoke(this, new StagePositionChangedEventArgs(currentStagePosition));
                }
            }
        }

        /// <summary> Event queue for all listeners interested in CurrentStagePositionChanged events. </summary>
        public event EventHandler<StagePositionChangedEventArgs> CurrentStagePositionChanged;

        /// <summary> Stores the status list. </summary>
        /// <value> The status list. </value>
        public ObservableCollection<MicroscopeMessage> StatusList { get; } = new ObservableCollection<MicroscopeMessage>();

        /// <summary> Value indicating whether the is stage moving. </summary>
        private bool isStageMoving;

        /// <summary> Gets a value indicating whether this instance is stage moving. </summary>
        /// <value> <c>true</c> if this instance is stage moving; otherwise, <c>false</c>. </value>
        public bool IsStageMoving
        {
            get => isStageMoving;
            private set
            {
                if (isStageMoving != value)
                {
                    isStageMoving = value;
                    IsStageMovingChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
        /// <summary> Event queue for all listeners interested in IsStageMovingChanged events. </summary>
        public event EventHandler IsStageMovingChanged;
        /// <summary> The connection state. </summary>
        private MicroscopeConnectionState connectionState = MicroscopeConnectionState.Disconnected;

        /// <summary> Gets Current microscope state. </summary>
        /// <value> State of the connection. </value>
        public MicroscopeConnectionState ConnectionState
        {
            get => connectionState;
            private set
            {
                if (connectionState != value)
                {
                    var wasConnected = IsConnected;
                    connectionState = value;
                    var isConnected = IsConnected;
                    ConnectionStateChanged?.Invoke(this, EventArgs.Empty);
                    if (isConnected != wasConnected) OnIsConnectedChanged();
                    UpdateSemReady();
                }
            }
        }

        /// <summary> Executes the state changed action. </summary>
        public event EventHandler ConnectionStateChanged;

        /// <summary> Returns a flag which indicates if the program is connected to the microscope. </summary>
        /// <value> <c>true</c> if this instance is connected; otherwise, <c>false</c>. </value>
        public bool IsConnected =>
            ConnectionState == MicroscopeConnectionState.Connected
            || ConnectionState == MicroscopeConnectionState.ExternallyLocked
            || ConnectionState == MicroscopeConnectionState.Initializing;

        /// <summary> Executes the is connected changed action. </summary>
        public event EventHandler IsConnectedChanged;

        /// <summary> Value indicating whether the is sem ready. </summary>
        private bool isSemReady;

        /// <summary> Gets a value indicating whether this instance is sem ready. </summary>
        /// <value> <c>true</c> if this instance is sem ready; otherwise, <c>false</c>. </value>
        public bool IsSemReady
        {
            get => isSemReady;
            private set
            {
                if (isSemReady != value)
                {
                    isSemReady = value;
                    IsSemReadyChanged?.Invoke(this, value);
                }
            }
        }
        /// <summary> Event queue for all listeners interested in IsSemReadyChanged events. </summary>
        public event EventHandler<bool> IsSemReadyChanged;

        /// <summary> Gets a value indicating whether this instance is sem device ready. </summary>
        /// <value> <c>true</c> if this instance is sem device ready; otherwise, <c>false</c>. </value>
        public bool IsSemDeviceReady => IsConnected
            && (CurrentSemDeviceMode == SemMode.Live
            || CurrentSemDeviceMode == SemMode.Idle
            || CurrentSemDeviceMode == SemMode.EbicDigital);

        /// <summary>
        /// Gets a value indicating whether this instance can rotate stage.
        /// </summary>
        /// <value>
        /// true if this instance can rotate stage, false if not.
        /// </value>
        public bool CanRotateStage { get { return false; } }

        /// <summary> Executes the can rotate stage changed action. </summary>
        public event EventHandler<EventArgs<bool>> CanRotateStageChanged;

        /// <summary> Gets the current mode. </summary>
        /// <value> The current mode. </value>
        public string CurrentMode => "SEM";

        /// <summary> Gets the current operational mode. </summary>
        /// <value> The current operational mode. </value>
        public OperationalMode CurrentOperationalMode
        {
            get => currentOperationalMode;
            private set
            {
                if (currentOperationalMode != value)
                {
                    currentOperationalMode = value;
                    CurrentOperationalModeChanged?.Invoke(this, EventArgs.Empty);
                    UpdateSemReady();
                }
            }
        }
        public event EventHandler CurrentOperationalModeChanged;

        private OperationalMode currentOperationalMode;

        private InstrumentMode? currentInstrumentMode;
        /// <summary> Gets the current instrument mode. </summary>
        /// <value> The current instrument mode. </value>
        public InstrumentMode? CurrentInstrumentMode
        {
            get => currentInstrumentMode;
            private set
            {
                if (currentInstrumentMode != value)
                {
                    currentInstrumentMode = value;
                    CurrentInstrumentModeChanged?.Invoke(this, EventArgs.Empty);
                    UpdateSemReady();
                }
            }
        }
        /// <summary> Event queue for all listeners interested in CurrentInstrumentModeChanged events. </summary>
        public event EventHandler CurrentInstrumentModeChanged;



        private SemMode? currentSemDeviceMode;

        /// <summary> Gets the current sem device mode. </summary>
        /// <value> The current sem device mode. </value>
        public SemMode? CurrentSemDeviceMode
        {
            get => currentSemDeviceMode;
            private set
            {
                if (currentSemDeviceMode != value)
                {
                    currentSemDeviceMode = value;
                    CurrentSemModeChanged?.Invoke(this, EventArgs.Empty);
                    UpdateSemReady();
                }
            }
        }
        /// <summary> Event queue for all listeners interested in CurrentSemModeChanged events. </summary>
        public event EventHandler CurrentSemModeChanged;

        private SemViewingMode? currentSemViewingMode;
        /// <summary> Gets the CurrentSemViewingMode. </summary>
        /// <value> The CurrentSemViewingMode. </value>
        public SemViewingMode? CurrentSemViewingMode
        {
            get => currentSemViewingMode;
            private set
            {
                if (currentSemViewingMode?.ScanMode != value?.ScanMode
                    || currentSemViewingMode?.ScanParams != value?.ScanParams)
                {
                    currentSemViewingMode = value;
                    CurrentSemViewingModeChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
        /// <summary> Event queue for all listeners interested in CurrentSemViewingModeChanged events. </summary>
        public event EventHandler CurrentSemViewingModeChanged;

        /// <summary> Gets the list of supported detectors. </summary>
        /// <value> The list of supported detectors </value>
        public List<DetectorMode> SupportedDetectorModes { get; } = new List<DetectorMode>()
        {
            DetectorMode.All,
            DetectorMode.NorthSouth,
            DetectorMode.EastWest
        };

        /// <summary> Gets the available resolutions. </summary>
        /// <value> The available resolutions. </value>
        public IList<ScanResolution> AvailableResolutions { get; } = new List<ScanResolution>()
        {
            new ScanResolution(960, 600), new ScanResolution(1920, 1200), new ScanResolution(3840, 2400),
            new ScanResolution(7680, 4800), new ScanResolution(456, 456), new ScanResolution(512, 512),
            new ScanResolution(684, 684), new ScanResolution(1024, 1024), new ScanResolution(2048, 2048)
        };

        /// <summary> Value indicating whether the is lock by external process. </summary>
        public bool IsLockedByExternalProcess { get; private set; }
        public bool IsLockedByThisMaps { get; private set; }
        public string LockMessage { get; private set; }
        /// <summary> Event queue for all listeners interested in ExclusiveLockStateChanged events. </summary>
        public event EventHandler<ExclusiveAccessStatus> ExclusiveLockStateChanged;

        /// <summary> Gets the name of the microscope model. </summary>
        /// <value> The name of the microscope model. </value>
        public string MicroscopeModel => "Phenom microscope";
        /// <summary> Gets the version of the microscope. </summary>
        /// <value> The version of the microscope. </value>
        public Version MicroscopeVersion => Phenom == null
            ? new Version(1, 0)
            : new Version(
                Phenom.VersionInfo.Fields.Major,
                Phenom.VersionInfo.Fields.Minor,
                Phenom.VersionInfo.Fields.Patch);
        /// <summary> Gets a value indicating whether this microscope supports stage rotation. </summary>
        /// <value> <c>true</c> if this microscope supports stage rotation; otherwise, <c>false</c>. </value>
        public bool IsStageRotationSupported => false;
        /// <summary> Gets a value indicating whether [microscope supports sparse tile sets]. </summary>
        /// <value> <c>true</c> if supporting sparse tile sets; otherwise, <c>false</c>. </value>
        public bool SparseTileSetsSupported => true;

        public bool SubTileSupported => true;

        /// <summary> The working distance. </summary>
        private double? workingDistance;

        /// <summary> Gets the working distance in meters. </summary>
        /// <value> The working distance. </value>
        public double? WorkingDistance
        {
            get => workingDistance;
            private set
            {
                if (!Decimal.DoubleEqualsWithDelta(workingDistance, value))
                {
                    workingDistance = value;
                    WorkingDistanceChanged?.Invoke(this, workingDistance);
                }
            }
        }
        /// <summary> Event queue for all listeners interested in WorkingDistanceChanged events. </summary>
        public event EventHandler<double?> WorkingDistanceChanged;

        /// <summary> The hfw. </summary>
        private Length hfw;

        /// <summary> Gets current HFW. </summary>
        /// <value> Field Width in meters. </value>
        public Length Hfw
        {
            get => hfw;
            private set
            {
                if (hfw != value)
                {
                    hfw = value;
                    HfwChanged?.Invoke(this, new HfwChangedEventArgs(hfw));
                }
            }
        }
        /// <summary> Event queue for all listeners interested in HfwChanged events. </summary>
        public event EventHandler<HfwChangedEventArgs> HfwChanged;

        /// <summary> Event queue for all listeners interested in SparseTileSetsSupportChanged events. </summary>
        public event EventHandler SparseTileSetsSupportChanged;

        /// <summary> Executes the current mode changed action. </summary>
        public event EventHandler CurrentModeChanged;

        /// <summary> Gets the available modes. </summary>
        /// <returns> The available modes. </returns>
        public IList<string> GetAvailableModes()
        {
            return new List<string>() { CurrentMode };
        }

        /// <summary> Gets all modes. </summary>
        /// <returns> All modes. </returns>
        public IList<string> GetAllModes()
        {
            return GetAvailableModes();
        }

        /// <summary> Event queue for all listeners interested in StageGeometryChanged events. </summary>
        public event EventHandler StageGeometryChanged;

        /// <summary> Limits of the safe area of the stage. </summary>
        private Limits<Position>? stageLimits;

        /// <summary> Gets the stage limits. </summary>
        /// <value> The stage limits. </value>
        public Limits<Position> StageLimits
        {
            get => stageLimits;
            private set
            {
                if (stageLimits?.Max != value?.Max || stageLimits?.Min != value?.Min)
                {
                    stageLimits = value;
                    StageGeometryChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        private double brightness;
        /// <summary> Gets the brightness. </summary>
        /// <value> The brightness. </value>
        public double Brightness
        {
            get => brightness;
            private set
            {
                if (!Decimal.DoubleEqualsWithDelta(brightness, value))
                {
                    brightness = value;
                    BrightnessChanged?.Invoke(this, brightness);
                }
            }
        }
        /// <summary> Event queue for all listeners interested in BrightnessChanged events. </summary>
        public event EventHandler<double> BrightnessChanged;

        private double contrast;
        /// <summary> Gets the contrast. </summary>
        /// <value> The contrast. </value>
        public double Contrast
        {
            get => contrast;
            private set
            {
                if (!Decimal.DoubleEqualsWithDelta(contrast, value))
                {
                    contrast = value;
                    ContrastChanged?.Invoke(this, contrast);
                }
            }
        }
        /// <summary> Event queue for all listeners interested in ContrastChanged events. </summary>
        public event EventHandler<double> ContrastChanged;

        /// <summary> Gets the high voltage limits. </summary>
        /// <value> The high voltage limits. </value>
        public Limits<double> HighVoltageLimits
        {
            get => highVoltageLimits;
            private set
            {
                if (!highVoltageLimits.IsEqual(value))
                {
                    highVoltageLimits = value;
                    HighVoltageLimitsChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
        public Limits<double>? HfwLimits
        {
            get => currentHfwLimits;
            private set
            {
                if (!currentHfwLimits.IsEqual(value))
                {
                    currentHfwLimits = value;
                    HfwLimitsChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
        public Limits<double> SpotSizeLimits
        {
            get => spotSizeLimits;
            private set
            {
                if (!spotSizeLimits.IsEqual(value))
                {
                    spotSizeLimits = value;
                    SpotSizeLimitsChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
        public Limits<double> WDLimits
        {
            get => wdLimits;
            private set
            {
                if (!wdLimits.IsEqual(value))
                {
                    wdLimits = value;
                    WDLimitsChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
        /// <summary> Event queue for all listeners interested in HfwLimitsChanged events. </summary>
        public event EventHandler HfwLimitsChanged;
        /// <summary> Event queue for all listeners interested in HighVoltageLimitsChanged events. </summary>
        public event EventHandler HighVoltageLimitsChanged;
        /// <summary> Event queue for all listeners interested in SpotSizeLimitsChanged events. </summary>
        public event EventHandler SpotSizeLimitsChanged;
        public event EventHandler WDLimitsChanged;
        #endregion

        /// <summary> Limits for the HV. </summary>
        private Limits<double> highVoltageLimits;

        /// <summary> Limits for the Hfw, may differ from global Hfw limits depending on resolution, rotation, etc. </summary>
        private Limits<double>? currentHfwLimits;

        /// <summary> Limits for the spot size. </summary>
        /// <value>
        /// The spot size limits.
        /// </value>
        public Limits<double> spotSizeLimits;

        /// <summary> Limits for the working distance. </summary>
        private Limits<double> wdLimits;


        private Angle scanRotationAngle = Angle.Empty;
        public Angle ScanRotationAngle
        {
            get => scanRotationAngle;
            set
            {
                if (!Decimal.DoubleEqualsWithPrecision(scanRotationAngle.Radians, value.Radians, 3))
                {
                    scanRotationAngle = value;
                    SetScanRotation(value);
                    ScanRotationAngleChanged?.Invoke(this, EventArgs.Empty);
                    HfwChanged?.Invoke(this, new HfwChangedEventArgs(hfw));
                }
            }
        }

        public bool IsScanRotationSupported => true;
        public Limits<Angle> ScanRotationLimits => new Limits<Angle>
        {
            Min = new Angle(-180.0, Angle.AngleUnit.Degree),
            Max = new Angle(180.0, Angle.AngleUnit.Degree)
        };

        public bool CanSetScanRotation => CurrentOperationalMode == OperationalMode.Sem;

        public event EventHandler ScanRotationAngleChanged;

        public event EventHandler ScanRotationLimitsChanged;

        public event EventHandler CanSetScanRotationChanged;

        public Angle ScanRotationAnglePrecision => new Angle(0.01, Angle.AngleUnit.Degree);

        private readonly object updateConnectionLockKey = new object();
        private readonly object externalSystemLockKey = new object();
        private readonly object updateLockKey = new object();
        private readonly object phenomAccessLock = new object();

        /// <summary> Initializes a new instance of the Maps.Plugin.Phenom.Manager.PhenomMicroscopeManager class. </summary>
        /// <param name="systemLockService"> The system lock service. </param>
        /// <param name="tileLayerDataCache"> The tile layer data cache. </param>
        public PhenomMicroscopeManager(ISystemLockService systemLockService,
            ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache,
            INotificationPopupService notificationPopupService,
            IDialogService dialogService
        )
        {
            this.tileLayerDataCache = tileLayerDataCache;
            this.systemLockService = systemLockService;
            this.notificationPopupService = notificationPopupService;
            this.dialogService = dialogService;

            InitializaLimits();

            UpdateStageLimits();

            this.dialogService = dialogService;
        }

        /// <summary> Sets phenom. </summary>
        /// <param name="phenom"> The phenom. </param>
        public void SetPhenom(IPhenom phenom)
        {
            // Any lock created through CreateExclusiveLock is disposed before the instrument is
            // replaced, so it is not left attached to the old connection.
            microscopeLock?.Dispose();

            // Handlers are detached from the previous instance first so it can no longer push
            // values into this manager after the switch.
            UnsubscribeToPhenomEvents(Phenom);
            Phenom = phenom;

            if (Phenom != null)
            {
                Log.Info(this, $"Connected to {Phenom.InstrumentID} ({Phenom.Address})");
                // The state is set to Connected before the exclusive-access poke and the refresh,
                // because IsConnected gates every following read.
                ConnectionState = MicroscopeConnectionState.Connected;

                // When the instrument still reports an exclusive lock under our own id, for
                // example left over from an earlier session, it is taken and released again so
                // that lock does not linger.
                PokeExclusiveAccess();
            }
            else
            {
                Log.Info(this, $"Disconnected");
                ConnectionState = MicroscopeConnectionState.Disconnected;
            }
            // Subscription happens after the state is set, so callbacks arriving during the
            // refresh already see the connected state.
            SubscribeToPhenomEvents(Phenom);
            UpdateMicroscopeState();
        }

        private PhenomMicroscopeLock microscopeLock;
        public PhenomMicroscopeLock CreateExclusiveLock()
        {
            // Only the most recently created lock is remembered; SetPhenom disposes just that one.
            return microscopeLock = PhenomMicroscopeLock.CreateMicroscopeLock(this);
        }

        internal void GetExclusiveAccess()
        {
            Log.Trace(this, $"Getting the exclusive access for {MapsLockId}.");
            SafePhenomRequest(() => Phenom.GetExclusiveAccess(MapsLockId));
        }

        internal void ReleaseExclusiveAccess()
        {
            Log.Trace(this, $"Releasing the exclusive access");
            SafePhenomRequest(() => Phenom.ReleaseExclusiveAccess());
        }

        private void PokeExclusiveAccess()
        {
            var status = SafePhenomGet<ExclusiveAccessStatus>(() => Phenom.GetExclusiveAccessStatus());
            // Acts only on a lock held under MapsLockId; a lock owned by another process is left
            // alone.
            if (status.IsExclusive && status.Message == MapsLockId)
            {
                SafePhenomRequest(() => Phenom.GetExclusiveAccess(MapsLockId));
                SafePhenomRequest(() => Phenom.ReleaseExclusiveAccess());
            }
        }

        /// <summary> Activate and move to sem. </summary>
        /// <param name="cancellationToken"> The cancellation token. </param>
        public async Task ActivateAndMoveToSemAsync(CancellationToken cancellationToken)
        {
            await Task.Run(() => ActivateAndMoveToSem(cancellationToken));
        }

        /// <summary>
        /// Blocks the calling thread: sleeps 2 s after Activate and polls the SEM device mode every
        /// 2 s with no upper bound until it is operational or cancellation is requested.
        /// Cancellation skips the remaining steps without throwing.
        /// </summary>
        public void ActivateAndMoveToSem(CancellationToken cancellationToken)
        {
            Log.Info(this, "Activating and moving to SEM");
            if (CurrentOperationalMode == OperationalMode.Standby && !cancellationToken.IsCancellationRequested)
            {
                Log.Info(this, "Loading");
                SafePhenomRequest(() => Phenom?.Load());
            }
            // Activation also runs when the operational mode is Unknown, even when the instrument
            // mode is already Sem.
            if (CurrentInstrumentMode != InstrumentMode.Sem
                    || CurrentOperationalMode == OperationalMode.Unknown)
            {
                if (!cancellationToken.IsCancellationRequested)
                {
                    Log.Info(this, "Activating");
                    SafePhenomRequest(() => Phenom?.Activate());
                    Thread.Sleep(2000);
                }
            }
            if (CurrentOperationalMode != OperationalMode.Sem && !cancellationToken.IsCancellationRequested)
            {
                // The device modes accepted here, including Error, are taken as able to accept
                // MoveToSem.
                while (!cancellationToken.IsCancellationRequested && !ISemOperational())
                    Thread.Sleep(2000);

                if (!cancellationToken.IsCancellationRequested)
                {
                    Log.Info(this, "Moving to SEM");
                    SafePhenomRequest(() => Phenom?.MoveToSem());
                }
            }

            bool ISemOperational() =>
                (CurrentSemDeviceMode == SemMode.Idle
                || CurrentSemDeviceMode == SemMode.Live
                || CurrentSemDeviceMode == SemMode.Error
                || CurrentSemDeviceMode == SemMode.EbicDigital);
        }

        /// <summary> Applies the acquisition parameters. </summary>
        /// <param name="key"> The thread synchronization object. </param>
        /// <param name="acquisitionParameters"> Options for controlling the acquisition. </param>
        public void ApplyAcquisitionParameters(object key, IAcquisitionParameters acquisitionParameters)
        {
            if (!(acquisitionParameters is IPhenomAcquisitionParameters phenomAcqParams))
            {
                throw new ArgumentException("Acquisition parameters object of type Phenom.AcquisitionParameters required.",
                    nameof(acquisitionParameters));
            }

            ApplyAcquisitionParameters(key, phenomAcqParams, null);
        }

        public void ApplyAcquisitionParameters(object key,
            IPhenomAcquisitionParameters acquisitionParameters, IApplyParametersTracker parametersTracker = null,
            CancellationToken? cancelToken = null)
        {
            // The registration is not disposed, so the log callback stays attached to the token
            // after this call returns.
            cancelToken?.Register(() => Log.Info(this, "Apply acquisition params canceled by user."));

            Log.Trace(this, $"Apply acq parameters:\r\n{acquisitionParameters.GetParametersLog()}");

            // Every nested Lock(key) call below passes the same key; this assumes the lock service
            // lets a caller that already holds the key lock again.
            using (systemLockService.Lock(key))
            {
                // SED detectors are applied only after the vacuum step, because SED cannot be
                // enabled in partial vacuum. Every other detector is applied together with the
                // scan parameters, before the vacuum step.
                bool detectorRequiresSed = acquisitionParameters.Detector.RequiresSed();
                // System is in uncertain state, as the detector setting may be applied before the scan params...
                parametersTracker?.UpdatePhase(ApplyPhase.AcquisitionParameters);
                ApplySystemParameters(key, acquisitionParameters);
                parametersTracker?.UpdatePhase(ApplyPhase.ScanParameters);
                ApplyScanParametersWithoutDetector(key, acquisitionParameters);
                if (!detectorRequiresSed)
                    ApplyDetector(key, acquisitionParameters);

                // The working distance is set only for the Fixed focus strategy with a known
                // value; otherwise the current WD is kept.
                if (acquisitionParameters.FocusSettings?.CurrentFocusStrategy == FocusStrategy.Fixed)
                {
                    var wd = acquisitionParameters.FocusSettings?.FixedWorkingDistance;
                    if (wd != null)
                    {
                        parametersTracker?.UpdatePhase(ApplyPhase.WD);
                        SetWorkingDistance((double) wd);
                    }
                }

                parametersTracker?.UpdatePhase(ApplyPhase.Vacuum);
                // Blocks until the vacuum is stable; throws on cancellation or timeout, leaving
                // the settings applied so far in place.
                SetVacuumAndWait(acquisitionParameters.Vacuum, parametersTracker, cancelToken);

                // It seems that SED cannot be enabled in partial vacuum, so we enable it afterwards
                if (detectorRequiresSed)
                {
                    parametersTracker?.UpdatePhase(ApplyPhase.SED);
                    EnadbleSedAndWait(parametersTracker, cancelToken);
                    // Reapply the detector mode for mixed settings
                    ApplyDetector(key, acquisitionParameters);
                }
            }
        }

        /// <summary> Applies the system parameters. </summary>
        /// <param name="key"> The thread synchronization object. </param>
        /// <param name="acquisitionParameters"> Options for controlling the acquisition. </param>
        public void ApplySystemParameters(object key, IPhenomAcquisitionParameters acquisitionParameters)
        {
            Log.Trace(this, "Apply system parameters");
            using (systemLockService.Lock(key))
            {
                bool highVoltageChanged = false;
                // Both setters are skipped when the current value matches. When the read returns
                // null, because the device is not ready or the read failed, the comparison is
                // treated as unequal and the value is written.
                if (!Decimal.DoubleEqualsWithDelta
                    (GetHightTension(), acquisitionParameters.HighVoltage))
                {
                    SetHighTension(acquisitionParameters.HighVoltage);
                    highVoltageChanged = true;
                }
                if (!Decimal.DoubleEqualsWithDelta
                    (GetSpotSize(), acquisitionParameters.SpotSize))
                {
                    SetSpotSize(acquisitionParameters.SpotSize);
                    // Despite the flag's name, a spot size change also sets it, so the pause below
                    // follows either change.
                    highVoltageChanged = true;
                }
                if (highVoltageChanged)
                    // Without this pause below SetHFW fails on Phenom 1. 
                    // It with fail if the image was acquire with collector off and then immediately changing HV to ETD.
                    // With this pause it worked many times.
                    // May not be needed with the Turbo version.
                    Thread.Sleep(1000);

                // HFW is set after the pause because it depends on the new beam settings. It
                // throws HfwOutOfRangeException when outside the limits, including when the limits
                // cannot be read.
                SetHfw(acquisitionParameters.Hfw);
                SetContrast(acquisitionParameters.Contrast);
                SetBrightess(acquisitionParameters.Brightness);
            }
        }

        private void ApplyScanParametersWithoutDetector(object key, IPhenomAcquisitionParameters acquisitionParameters)
        {
            Log.Trace(this, "Apply scan parameters");
            try
            {
                using (systemLockService.Lock(key))
                {
                    var semViewingMode = GetSemViewingMode();
                    // Reads the current viewing mode and overwrites only the scan fields, so the
                    // rest of the mode stays as the instrument has it. The detector is left
                    // untouched here.
                    semViewingMode.ScanParams = acquisitionParameters
                        .CopyToScanParams(semViewingMode.ScanParams, applyDetector: false);
                    Log.Trace(this, $"Scan parameters result: {GetScanParamsLog(semViewingMode.ScanParams)}");
                    // Note this fails if the vacuum is not in HighVacuum state!
                    SafePhenomRequest(() => Phenom.SetSemViewingMode(semViewingMode));
                }
            }
            catch (Exception e)
            {
                // Invalid scan params are rethrown as MapsPhenomException with a user-facing
                // message; every other error is rethrown as it was.
                WrapAndThrowInvalidScanParamsException(e);
                throw;
            }
        }

        private void ApplyDetector(object key, IPhenomAcquisitionParameters acquisitionParameters)
        {
            Log.Trace(this, "Apply detector");
            try
            {
                using (systemLockService.Lock(key))
                {
                    // Switching to a non-SED detector first turns SED off, so the detector is not
                    // set while SED is still running.
                    if (!acquisitionParameters.Detector.RequiresSed())
                        DisableSedIfNeeded();

                    var semViewingMode = GetSemViewingMode();
                    semViewingMode.ScanParams.Detector = (PhenomWorld.Net.DetectorMode)acquisitionParameters.Detector;
                    // Note this fails if the vacuum is not in HighVacuum state!
                    SafePhenomRequest(() => Phenom.SetSemViewingMode(semViewingMode));
                }
            }
            catch (Exception e)
            {
                WrapAndThrowInvalidScanParamsException(e);
                throw;
            }
        }

        /// <summary> Applies the microscope settings. </summary>
        /// <param name="tileLayer"> The tile layer. </param>
        public void ApplyMicroscopeSettings(ITileLayer tileLayer)
        {
            if (tileLayer == null)
                throw new ArgumentNullException(nameof(tileLayer));

            // Reads the live microscope settings back into the cached parameters of the tile layer
            // and adapts the grid to the current HFW.
            PhenomAcquisitionParameters acq = tileLayerDataCache.GetParameters(tileLayer);
            if (acq == null)
                throw new MapsPhenomException($"Acquisition parameters object not found for {tileLayer.DisplayName}.");
            // HFW is not copied into the parameters here; SetHFWFromMicroscope decides whether it
            // may be used.
            ApplyMicroscopeSettings(acq, false);
            SetHFWFromMicroscope(acq, tileLayer);

            // The current WD becomes a Fixed focus setting, so applying this tile set later
            // restores it. A null WorkingDistance is stored as null.
            acq.FocusSettings.FixedWorkingDistance = WorkingDistance;
            acq.FocusSettings.CurrentFocusStrategy = FocusStrategy.Fixed;

            Log.Trace(this, "Applied microscope settings.\r\n"
                + $"Column x Rows, TotalHfw: {tileLayer.Columns} x {tileLayer.Rows}, {tileLayer.TotalHfw.Meters}\r\n"
                + "Acq parameters result:\r\n" + acq.GetParametersLog());

            tileLayer.SetScanResolution(acq.Resolution.Width, acq.Resolution.Height);
            tileLayer.PixelFormat = acq.Hdr ? System.Windows.Media.PixelFormats.Gray16 : System.Windows.Media.PixelFormats.Gray8;
        }

        private void SetHFWFromMicroscope(PhenomAcquisitionParameters acqParams, ITileLayer tileLayer)
        {
            // Falls back to the stored tile HFW when the microscope HFW cannot be read.
            double newTileHfw = GetHfw() ?? acqParams.Hfw;
            double totalHfw = tileLayer.TotalHfw.Meters;

            int _CalculateColumns()
            {
                var hfwOverlap = (newTileHfw * tileLayer.HorizontalOverlap);
                // The column count is the number of overlapping tiles needed to span the total
                // width, truncated to two decimals and then rounded up. For example, with total
                // 100, tile 30 and overlap 0.1 (3), the result is (97/27) = 3.592…, which becomes
                // 3.59 and rounds up to 4. The truncation keeps tiny floating-point excess such as
                // 3.0000001 from adding a column. Zero or negative results become 1.
                var columnSizeVal = (int)Math.Ceiling(Math.Truncate((totalHfw - hfwOverlap) / (newTileHfw - hfwOverlap) * 10 * 10) / 100);
                if (columnSizeVal <= 0)
                    return 1;
                return columnSizeVal;
            }

            int newColumnSize = _CalculateColumns();
            // Rows are scaled by the same factor as columns to keep the grid's shape. For example,
            // 4 new columns over 2 old columns with 3 rows gives ceil(4 / 2 × 3) = 6 rows.
            int newRowSize = (int)Math.Ceiling((double)newColumnSize / tileLayer.Columns * tileLayer.Rows);
            var tileLimits = new PhenomTileLayerLimits(tileLayer, this, acqParams);
            // When the grid would exceed the tile limit, nothing here changes and the other
            // settings already applied stay in place.
            if (newColumnSize * newRowSize > tileLimits.TilesMax)
            {
                Log.Trace(this, $"HFW {newTileHfw} from microscope could not be applied. Resulting Columns x Rows: "
                    + $"{newColumnSize} x {newRowSize}");
                dialogService.ShowMessage("Current HFW Too Small",
                    $"Setting the current microscope HFW would exceed the tile set limit of {tileLimits.TilesMax} tiles. To use the current microscope HFW, please make it larger.\r\n"
                    + "Note: other settings have been applied.",
                    MessageDialog.ButtonPreset.Ok, MessageDialog.DialogIcon.Exclamation);
                return;
            }
            tileLayer.Columns = newColumnSize;
            tileLayer.Rows = newRowSize;
            acqParams.Hfw = newTileHfw;
            tileLayer.TileHfw = Length.FromMeters(newTileHfw);
        }

        public void ApplyMicroscopeSettings(PhenomAcquisitionParameters acquisitionParameters)
        {
            ApplyMicroscopeSettings(acquisitionParameters, true);
        }

        /// <summary> Applies the tile set definition. </summary>
        /// <param name="key"> The thread synchronization object. </param>
        /// <param name="tileLayer"> The tile layer. </param>
        public void ApplyTileSetDefinition(object key, ITileLayer tileLayer)
        {
            if (tileLayer == null)
                throw new ArgumentNullException(nameof(tileLayer));

            PhenomAcquisitionParameters phenomTilelayer = tileLayerDataCache.GetParameters(tileLayer);
            if (phenomTilelayer == null)
                throw new ArgumentException($"TileLayer of this type not supported", nameof(tileLayer));

            ApplyAcquisitionParameters(key, phenomTilelayer);
        }

        /// <summary> Query if 'tileLayer' can apply tile set definition. </summary>
        /// <param name="tileLayer"> The tile layer. </param>
        /// <returns> true if apply tile set definition, false if not. </returns>
        public bool CanApplyTileSetDefinition(ITileLayer tileLayer)
        {
            var prms = tileLayerDataCache.GetParameters(tileLayer);
            return prms != null;
        }

        /// <summary> Gets server acquisition time estimate. </summary>
        /// <param name="tileLayer"> The tile layer. </param>
        /// <returns> The server acquisition time estimate. </returns>
        public double? GetServerAcquisitionTimeEstimate(ITileLayer tileLayer)
        {
            if (tileLayer == null)
                throw new ArgumentNullException(nameof(tileLayer));

            PhenomAcquisitionParameters phenomTilelayer = tileLayerDataCache.GetParameters(tileLayer);
            if (phenomTilelayer == null)
                throw new ArgumentException("TileLayer of this type not supported", nameof(tileLayer));

            // The viewing mode is read only as a template; the estimate uses the tile layer's scan
            // params, including the detector.
            var semViewingMode = GetSemViewingMode();
            var scanParams = phenomTilelayer.CopyToScanParams(semViewingMode.ScanParams, false);
            return Phenom?.GetSemAcquisitionTimeEstimate(scanParams, false);
        }

        /// <summary> Grab image. </summary>
        /// <param name="key"> The thread synchronization object. </param>
        /// <param name="position"> The position. </param>
        /// <param name="acquisitionParameters"> Options for controlling the acquisition. </param>
        /// <returns> A string. </returns>
        public string GrabImage(object key, Position position, IAcquisitionParameters acquisitionParameters)
        {
            return GrabImage(key, position, acquisitionParameters, true, true);
        }

        /// <summary> Grab image. </summary>
        /// <param name="key"> The thread synchronization object. </param>
        /// <param name="acquisitionParameters"> Options for controlling the acquisition. </param>
        /// <returns> A string. </returns>
        public string GrabImage(object key, IAcquisitionParameters acquisitionParameters)
        {
            return GrabImage(key, acquisitionParameters, true, true);
        }

        /// <summary> Grab image. </summary>
        /// <param name="key"> The thread synchronization object. </param>
        /// <param name="position"> The position. </param>
        /// <param name="acquisitionParameters"> Options for controlling the acquisition. </param>
        /// <param name="applyAcquisitionParameters"> true to apply acquisition parameters. </param>
        /// <param name="applyScanParameters"> true to apply scan parameters. </param>
        /// <returns> A string. </returns>
        public string GrabImage(object key, Position position, IAcquisitionParameters acquisitionParameters,
            bool applyAcquisitionParameters, bool applyScanParameters)
        {
            using (systemLockService.Lock(key))
            {
                MoveTo(key, position);
                return GrabImage(key, acquisitionParameters, applyAcquisitionParameters, applyScanParameters);
            }
        }



        /// <summary> Grab image. </summary>
        /// <exception cref="ArgumentException">
        /// Thrown when one or more arguments have unsupported or illegal values.
        /// </exception>
        /// <param name="key"> The thread synchronization object. </param>
        /// <param name="acquisitionParameters"> Options for controlling the acquisition. </param>
        /// <param name="applyAcquisitionParameters"> true to apply acquisition parameters. </param>
        /// <param name="applyScanParameters"> true to apply scan parameters. </param>
        /// <returns> A string. </returns>
        public string GrabImage(object key, IAcquisitionParameters acquisitionParameters,
            bool applyAcquisitionParameters, bool applyScanParameters)
        {
            if (!(acquisitionParameters is PhenomAcquisitionParameters phenomAcqParams))
                throw new ArgumentException("Acquisition parameters object of type Phenom.AcquisitionParameters required.", nameof(acquisitionParameters));

            using (systemLockService.Lock(key))
            {
                // Every call writes a new uniquely named TIFF in the temp folder; this method does
                // not delete it.
                string localTempLocation = Path.Combine(Path.GetTempPath(), Path.ChangeExtension(Guid.NewGuid().ToString(), "tiff"));
                PhenomImageIO.SaveAsTiff(GrabImageInternal(key, phenomAcqParams,
                    applyAcquisitionParameters, applyScanParameters), localTempLocation);
                return localTempLocation;
            }
        }

        /// <summary> Grab image. </summary>
        /// <param name="key"> The thread synchronization object. </param>
        /// <returns> A PhenomImage. </returns>
        public PhenomImage GrabImage(object key)
        {
            using (systemLockService.Lock(key))
            {
                return GrabImageInternal(key, null, false, false);
            }
        }

        public string GrabSnapshot()
        {
            throw new NotImplementedException("Quick snapshot not implemented for Phenom");
        }

        /// <summary> Grab navigation camera. </summary>
        /// <param name="lockKey"> Options for controlling the synchronous operation. </param>
        /// <returns> A PhenomImage. </returns>
        public PhenomImage GrabNavCam(object lockKey)
        {
            using (systemLockService.Lock(lockKey))
            {
                var navCamImage = SafePhenomGet(() => Phenom.NavCamGetOverviewImage());
                // An empty overview triggers a fresh NavCam capture, and the instrument always
                // returns to SEM afterwards, even if the capture failed.
                if (navCamImage?.Image == null || navCamImage.Image.IsEmpty)
                {
                    Log.Trace(this, "No NavCam image available, getting a new one");
                    try
                    {
                        SafePhenomRequest(() => Phenom.MoveToNavCam());
                        SafePhenomRequest(() => Phenom.NavCamUpdateOverviewImage());
                        navCamImage = SafePhenomGet(() => Phenom.NavCamGetOverviewImage());
                    }
                    catch (Exception e)
                    {
                        throw new MapsPhenomException($"It was not possible to get the NavCam image.", e);
                    }
                    finally
                    {
                        SafePhenomRequest(() => Phenom.MoveToSem());
                    }
                }
                return navCamImage;
            }
        }

        /// <summary> Gets live image copy. </summary>
        /// <param name="lockKey"> Options for controlling the synchronous operation. </param>
        /// <returns> A PhenomImage. </returns>
        public PhenomImage GetLiveImageCopy(object lockKey)
        {
            // Returns null instead of reading whenever SEM is not ready, except in NavCam mode.
            if (!IsSemReady &&
                CurrentOperationalMode != OperationalMode.NavCam)
                return null;
            using (systemLockService.Lock(lockKey))
            {
                return Phenom.SemGetLiveImageCopy();
            }
        }

        /// <summary> Move to. </summary>
        /// <param name="key"> The thread synchronization object. </param>
        /// <param name="position"> The position. </param>
        public void MoveTo(object key, Position position)
        {
            using (systemLockService.Lock(key))
            {
                MoveToInternal(position);
            }
        }

        /// <summary> Move to asynchronous. </summary>
        /// <param name="key"> The thread synchronization object. </param>
        /// <param name="position"> The position. </param>
        public async void MoveToAsync(object key, Position position)
        {
            using (systemLockService.Lock(key))
            {
                try
                {
                    await Task.Run(() => MoveToInternal(position));
                }
                catch (Exception e)
                {
                    dialogService.ShowMessage("Movement stopped", $"{e.Message}",
                        MessageDialog.ButtonPreset.Ok, MessageDialog.DialogIcon.Ok);
                }
            }
        }

        /// <summary> Sets hfw. </summary>
        /// <exception cref="HfwOutOfRangeException"> Thrown when the Hfw Out Of Range error condition
        ///                                           occurs. </exception>
        /// <param name="hfwInMeters"> Field Width in meters. </param>
        public void SetHfw(double hfwInMeters)
        {
            Log.Trace(this, $"Set HFW {hfwInMeters}");
            lock (phenomAccessLock)
            {
                var hfwLimits = GetHfwLimits();
                Log.Trace(this, $"HFW = {hfwInMeters}, Limits = {hfwLimits} ");
                // A null limit, when HFW limits cannot be read, is passed to ValueIsInLimits as
                // is.
                if (hfwLimits.ValueIsInLimits(hfwInMeters))
                    SafePhenomRequest(() => Phenom.SetHFW(hfwInMeters));
                else
                    throw new HfwOutOfRangeException(hfwInMeters, hfwLimits);
            }
        }

        /// <summary> Sets working distance. </summary>
        /// <param name="workingDistanceInMeters"> The working distance in meters. </param>
        public void SetWorkingDistance(double workingDistanceInMeters)
        {
            Log.Trace(this, $"Set WD {workingDistanceInMeters}");
            SafePhenomRequest(() => Phenom.SetSemWD(workingDistanceInMeters));
        }

        /// <summary> Sets high tension. </summary>
        /// <param name="hv"> The hv. </param>
        public void SetHighTension(double hv)
        {
            Log.Trace(this, $"Set HV {hv}");
            // The instrument uses a negative high tension, while this class works with positive
            // volts; GetHightTension negates back.
            SafePhenomRequest(() => Phenom.SetSemHighTension(-hv)); // Negate for setting!
        }

        /// <summary> Sets scan rotation. </summary>
        private void SetScanRotation(Angle angle)
        {
            if(CanSetScanRotation)
            {
                Log.Trace(this, $"Set scan rotation {angle}");
                // The rotation sign is opposite between this class and the instrument;
                // UpdateScanRotationAngle negates it back.
                SafePhenomRequest(() => Phenom.SetSemRotation(-angle.Radians)); // Negate for setting!
            }
        }

        /// <summary> Sets high tension. </summary>
        /// <param name="spot"> The spot. </param>
        public void SetSpotSize(double spot)
        {
            Log.Trace(this, $"Set spot size {spot}");
            SafePhenomRequest(() => Phenom.SetSemSpotSize(spot));
        }

        /// <summary> Sets a brightess. </summary>
        /// <param name="value"> The value. </param>
        public void SetBrightess(double value)
        {
            Log.Trace(this, $"Set brightness {value}");
            SafePhenomRequest(() => Phenom.SetSemBrightness(value));
        }

        /// <summary> Sets a contrast. </summary>
        /// <param name="value"> The value. </param>
        public void SetContrast(double value)
        {
            Log.Trace(this, $"Set contrast {value}");
            SafePhenomRequest(() => Phenom.SetSemContrast(value));
        }

        /// <summary> Gets hfw. </summary>
        /// <returns> Field Width in meters </returns>
        public double? GetHfw()
        {
            // Returns null instead of throwing when not ready or when the read fails; the error is
            // logged.
            if (IsSemDeviceReady)
            {
                try { return SafePhenomGet(() => Phenom.GetHFW()); }
                catch (Exception exc)
                { Log.Error(this, $"Could not read Hfw", exc); }
            }
            return null;
        }

        /// <summary> Gets hfw limits. </summary>
        /// <returns> The hfw limits. </returns>
        public Limits<double>? GetHfwLimits()
        {
            if (IsSemDeviceReady)
                try
                {
                    var limits = SafePhenomGet(() => Phenom.GetHFWRange());
                    return new Limits<double> {Min = limits.Min, Max = limits.Max};
                }
                catch (Exception exc)
                {
                    Log.Error(this, $"Could not read HfwLimits", exc);
                }
            return null;
        }

        /// <summary> Gets high tension. </summary>
        /// <returns> The high tension. </returns>
        public double? GetHightTension()
        {
            if (IsSemDeviceReady)
            {
                // The sign is flipped back to positive volts. Any failure yields null silently.
                try { return -SafePhenomGet(() => Phenom.GetSemHighTension()); }
                catch { }
            }
            return null;
        }

        /// <summary> Gets spot size. </summary>
        /// <returns> The spot size. </returns>
        public double? GetSpotSize()
        {
            if (IsSemDeviceReady)
            {
                try { return SafePhenomGet(() => Phenom.GetSemSpotSize()); }
                catch { }
            }
            return null;
        }

        /// <summary> Executes the auto focus action. </summary>
        public void RunAutoFocus()
        {
            Log.Info(this, $"Running AF");
            SafePhenomRequest(() => Phenom.SemAutoFocus());
        }

        /// <summary> Executes the auto contrast brightess action. </summary>
        public void RunAutoContrastBrightess()
        {
            Log.Info(this, $"Running ACB");
            SafePhenomRequest(() => Phenom.SemAutoContrastBrightness());
        }

        /// <summary> Gets sem viewing mode. </summary>
        /// <returns> The sem viewing mode. </returns>
        public SemViewingMode GetSemViewingMode()
        {
            return SafePhenomGet(() => Phenom.GetSemViewingMode());
        }

        /// <summary> Sets a vacuum. </summary>
        /// <exception cref="MapsPhenomException"> Thrown when the Maps microscope. </exception>
        /// <param name="targetVacuum"> The target vacuum. </param>
        public void SetVacuum(Vacuum targetVacuum)
        {
            VacuumChargeReduction targetReduction = targetVacuum.ToVacuumChargeReduction();
            Log.Trace(this, $"Set vacuum to {targetVacuum} ({targetReduction})");

            // check if allowed
            if (!IsVacuumAllowed(targetVacuum))
            {
                Log.Trace(this, $"Vacuum state {targetVacuum} ({targetReduction}) not allowed.");
                throw new MapsPhenomException($"Vacuum state {targetVacuum} not allowed.");
            }

            // This only sets the target; SetVacuumAndWait does the waiting.
            SafePhenomRequest(() => Phenom.SemSetTargetVacuumChargeReduction(targetReduction));
        }

        /// <summary> Validates the vacuum. </summary>
        /// <param name="vacuum"> The vacuum. </param>
        /// <returns> true if it succeeds, false if it fails. </returns>
        public bool ValidateVacuum(Vacuum vacuum)
        {
            // When disconnected, every vacuum and detector counts as valid, so a check can only
            // refuse while connected.
            if (IsConnected)
                return IsVacuumAllowed(vacuum);
            return true;
        }

        /// <summary> Validates the detector. </summary>
        /// <param name="detectorMode"> The detector mode. </param>
        /// <returns> true if it succeeds, false if it fails. </returns>
        public bool ValidateDetector(DetectorMode detectorMode)
        {
            if (IsConnected)
            {
                if (detectorMode == DetectorMode.Sed)
                    return SafePhenomGet(() => Phenom.SemHasSed());

                if (detectorMode == DetectorMode.Mix)
                    return (SafePhenomGet(() => Phenom.SemHasSed())
                            && SafePhenomGet(() => Phenom.SemHasDetectorMixing()));
            }
            return true;
        }

        /// <summary> Gets the vacuum state. </summary>
        /// <returns> The vacuum state. </returns>
        public VacuumChargeReductionState GetVacuumState()
        {
            return SafePhenomGet(() => Phenom.SemGetVacuumChargeReductionState());
        }

        #region EDX
        /// <summary> Validates the edx detector present. </summary>
        /// <param name="failureException"> [out] The failure exception. </param>
        /// <returns> true if it succeeds, false if it fails. </returns>
        public bool ValidateEdsDetectorPresent(out Exception failureException)
        {
            failureException = null;
            try
            {
                // will fail if edx detector is not attached
                Phenom.AcquireSpectrum(0, PhenomWorld.Net.Edx.EdxTimeType.LiveTime);
                return true;
            }
            catch (EdxException failure)
            {
                failureException = failure;
                Log.Warning(this, "Attempt to acquire spectum failed", failure);
            }

            return false;
        }
        #endregion EDX


        /// <summary> Perform post acquisition actions. </summary>
        /// <param name="pumpToHiVac"> true to HiVac when finished. </param>
        /// <param name="moveToNavCam"> true to NavCam. </param>
        /// <param name="goToStandby"> true to standby. </param>
        public void PerformPostAcquisitionActions(bool pumpToHiVac, bool moveToNavCam, bool goToStandby)
        {
            if (!IsConnected)
                return;

            if (pumpToHiVac)
            {
                Log.Info(this, "Post acquisition: Pumping to HiVac");
                // The pump is skipped without error when high vacuum is not allowed.
                if (IsVacuumAllowed(Vacuum.High))
                {
                    SetVacuum(Vacuum.High);
                }
            }

            if (moveToNavCam)
            {
                Log.Info(this, "Post acquisition: Moving to NavCam");
                SafePhenomRequest(() => Phenom.MoveToNavCam());
            }

            if (goToStandby)
            {
                Log.Info(this, @"Post acquisition: Going to Standby");
                SafePhenomRequest(() => Phenom.Standby());
            }
        }




        public IFovRectangle CurrentFov
        {
            get
            {
                // Disconnected or unknown viewing mode yields an empty rectangle.
                if (!IsConnected || CurrentSemViewingMode == null)
                    return new FovRectangleInfo(new FovRectangle(Length.Zero, Length.Zero, Length.Zero, Length.Zero));

                // Height follows the scan aspect ratio. For example, 1200/1920 × 1 mm HFW gives a
                // height of 0.625 mm. The position's X and Y are assumed to have values.
                double aspectRatio = (double)CurrentSemViewingMode.Value.ScanParams.Size.Height
                    / CurrentSemViewingMode.Value.ScanParams.Size.Width;


                double width = Hfw.Meters;
                double height = aspectRatio * width;
                return new FovRectangleInfo(new FovRectangle(
                    Length.FromMeters(CurrentStagePosition.X.Value.Meters - width / 2),
                    Length.FromMeters(CurrentStagePosition.Y.Value.Meters - height / 2),
                    Length.FromMeters(width),
                    Length.FromMeters(height),
                    Angle.FromRadians(ScanRotationAngle.Radians)));
            }
        }

        /// <summary> Sets a vacuum and wait. </summary>
        /// <exception cref="VacuumOutOfRangeException"> Thrown when the Vacuum Out Of Range error
        ///                                              condition occurs. </exception>
        /// <param name="targetVacuum">    The target vacuum. </param>
        /// <param name="progressTracker"> [out] The progress tracker. </param>
        private void SetVacuumAndWait(Vacuum targetVacuum,
            IVacuumStateTracker progressTracker = null,
            CancellationToken? cancelToken = null)
        {
            int attemptCount = 1000;
            Log.Trace(this, $"Setting vacuum");

            cancelToken?.Register(() => Log.Trace(this, "Waiting for vacuum - cancel requested."));

            cancelToken?.ThrowIfCancellationRequested();

            progressTracker?.UpdateVacuumState(targetVacuum, null);
            // Set the vacuum
            VacuumChargeReduction targetReduction = targetVacuum.ToVacuumChargeReduction();
            SetVacuum(targetVacuum);

            // Get the vacuum state
            var vacuumState = GetVacuumState();

            Log.Trace(this, $"Waiting for vacuum to reach {targetVacuum} ({targetReduction}).");
            // Waits only while the instrument still targets our reduction. A target changed
            // elsewhere ends the loop and fails below. There are up to 1000 polls at about 1 s
            // each.
            while (vacuumState.Target == targetReduction
                && !vacuumState.IsStable
                && attemptCount-- > 0)
            {
                cancelToken?.ThrowIfCancellationRequested();
                progressTracker?.UpdateVacuumState(targetVacuum, vacuumState);
                Task.Delay(1000).Wait();
                vacuumState = GetVacuumState();
            }
            Log.Trace(this, $"Vacuum result: {vacuumState.Target.ToVacuum()} ({vacuumState.Target}), " +
                $"IsStable: {vacuumState.IsStable}, timeouted {attemptCount < 0}, cancel = {cancelToken?.IsCancellationRequested}");

            // Check if the state is not stable - timeout
            if (vacuumState.Target != targetReduction || !vacuumState.IsStable)
            {
                Log.Error(this, "Pressure not reached");
                throw new PhenomVacuumException();
            }
        }

        /// <summary> Enadble sed and wait. </summary>
        /// <exception cref="MapsPhenomException"> Thrown when the Maps microscope error condition occurs. </exception>
        /// <param name="sedTracker"> The progress tracker. </param>
        private void EnadbleSedAndWait(ISedStateTracker sedTracker = null,
            CancellationToken? cancelToken = null)
        {
            int attemptCount = 1000;
            Log.Trace(this, $"Enabling SED");

            cancelToken?.Register(() => Log.Trace(this, "Enabling SED - cancel requested."));

            // check if ready
            if (!ValidateDetector(DetectorMode.Sed))
            {
                string message = "SED not available.";
                Log.Error(this, message);
                throw new PhenomSedException(message);
            }

            cancelToken?.ThrowIfCancellationRequested();
            var vacuumState = GetVacuumState();
            // SED needs the charge reduction to be Off.
            if (vacuumState.Target != VacuumChargeReduction.Off)
            {
                string message = $"Vacuum state {vacuumState.Target} not allowed for SED.";
                Log.Error(this, message);
                throw new PhenomSedException(message);
            }

            SedState sedState;
            // Waits while SED is Stopped, up to 1000 s, reporting remaining time; any other state
            // ends the wait.
            while ((sedState = SafePhenomGet(() => Phenom.SemGetSedState())) == SedState.Stopped
                && attemptCount-- > 0)
            {
                cancelToken?.ThrowIfCancellationRequested();
                if (sedTracker != null)
                    sedTracker.UpdateTimeRemainingToEnableSed(SafePhenomGet(() => Phenom.SemGetRemainingTimeToEnableSed()));
                Task.Delay(1000).Wait();
            }

            Log.Trace(this, $"SED wait result: {sedState}, timeouted {attemptCount < 0}, cancel = {cancelToken?.IsCancellationRequested}");

            // Check if SED is allowed
            if (sedState == SedState.Stopped)
                throw new PhenomSedException("Sed mode not allowed.");

            SafePhenomRequest(() => Phenom.SemEnableSed());
            SafePhenomRequest(() => Phenom.SemWaitForSedEnabled());

            if (SafePhenomGet(() => Phenom.SemGetSedState()) != SedState.Enabled)
                throw new PhenomSedException("Sed mode coudl not be enabled.");
        }

        /// <summary> Disables the sed if needed. </summary>
        private void DisableSedIfNeeded()
        {
            var sedState = SafePhenomGet(() => Phenom.SemGetSedState());
            Log.Trace(this, $"Disabling SED in {sedState} state");
            // A SED in Stopping state is also disabled and waited for, so it is fully off before
            // the detector changes.
            if (sedState == SedState.Stopping
                || sedState == SedState.Enabled)
            {
                Log.Trace(this, "Disabling SED");
                SafePhenomRequest(() => Phenom.SemDisableSed());
                SafePhenomRequest(() => Phenom.SemWaitForSedDisabled());
                Log.Trace(this, $"SED disabled");
            }
        }

        /// <summary> Throw if not under sem. </summary>
        /// <exception cref="ApplicationException"> Thrown when an Application error condition occurs. </exception>
        public void ThrowIfNotUnderSem()
        {
            if (SafePhenomGet(() => Phenom.GetOperationalMode()) != OperationalMode.Sem)
                throw new ApplicationException("Cannot continue while not under SEM mode. Please move to SEM.");
        }

        /// <summary> Grab image internal. </summary>
        /// <param name="key"> The thread synchronization object. </param>
        /// <param name="acquisitionParameters"> Options for controlling the acquisition. </param>
        /// <param name="applyAcquisitionParameters"> true to apply acquisition parameters. </param>
        /// <param name="applyScanParameters"> true to apply scan parameters. </param>
        /// <returns> A PhenomImage. </returns>
        private PhenomImage GrabImageInternal(object key, IPhenomAcquisitionParameters acquisitionParameters,
            bool applyAcquisitionParameters, bool applyScanParameters)
        {
            Log.Info(this, $"Grabbing image (applyAcquisitionParameters = {applyAcquisitionParameters}," +
                $" applyScanParameters = {applyScanParameters})");
            if (applyAcquisitionParameters)
            {
                ApplyAcquisitionParameters(key, acquisitionParameters);
            }

            var semViewingMode = GetSemViewingMode();
            var scanParams = semViewingMode.ScanParams;

            if (applyScanParameters)
                scanParams = acquisitionParameters
                    .CopyToScanParams(semViewingMode.ScanParams, true);
            Log.Trace(this, $"Image acquisition scan params: {GetScanParamsLog(scanParams)}");

            try
            {
                return SafePhenomGet(() => Phenom.SemAcquireImage(scanParams));
            }
            catch (Exception e)
            {
                WrapAndThrowInvalidScanParamsException(e);
                throw;
            }
        }

        /// <summary> Move to internal. </summary>
        /// <param name="position"> The position. </param>
        private void MoveToInternal(Position position)
        {
            try
            {
                Log.Trace(this, $"Move stage to {position}");

                if (StageLimits != null)
                {
                    // IsStageMoving is set only when limits are known; the finally block always
                    // clears it.
                    IsStageMoving = true;
                    var limits = StageLimits;

                    var maxPosition = limits.Max;
                    var minPosition = limits.Min;

                    // The target is clamped into the stroke. For example, an X of 0.05 with max
                    // 0.03 moves to 0.03. The move is skipped when limits are unknown.
                    var newX = Math.Min(maxPosition.X.Value.Meters, Math.Max(position.X.Value.Meters, minPosition.X.Value.Meters));
                    var newY = Math.Min(maxPosition.Y.Value.Meters, Math.Max(position.Y.Value.Meters, minPosition.Y.Value.Meters));
                    SafePhenomRequest(() => Phenom.MoveTo(newX, newY));
                }
                else
                {
                    Log.Trace(this, "Stage limit not known, stage move not allowed");
                }

            }
            finally
            {
                IsStageMoving = false;
            }
        }

        /// <summary> Applies the microscope settings. </summary>
        /// <exception cref="MapsPhenomException"> Thrown when the Maps microscope error condition
        ///                                        occurs. </exception>
        /// <param name="acquisitionParameters"> Options for controlling the acquisition. </param>
        /// <param name="applyHfw">              true to apply hfw. </param>
        private void ApplyMicroscopeSettings(PhenomAcquisitionParameters acquisitionParameters, bool applyHfw)
        {
            var semViewingMode = GetSemViewingMode();

            acquisitionParameters.CopyFromScanParams(semViewingMode.ScanParams);
            if (applyHfw)
                acquisitionParameters.Hfw = GetHfw() ?? acquisitionParameters.Hfw;
            // Values that cannot be read keep what the parameters already held. Contrast and
            // brightness come from the cached values, not a fresh read.
            acquisitionParameters.SpotSize = GetSpotSize() ?? acquisitionParameters.SpotSize;
            acquisitionParameters.HighVoltage = GetHightTension() ?? acquisitionParameters.HighVoltage;
            acquisitionParameters.Contrast = Contrast;
            acquisitionParameters.Brightness = Brightness;
            acquisitionParameters.Vacuum = GetVacuumState().Target.ToVacuum();
        }

        /// <summary> Query if 'vacuum' is vacuum allowed. </summary>
        /// <exception cref="MapsPhenomException"> Thrown when the Maps microscope. </exception>
        /// <param name="vacuum"> The vacuum. </param>
        /// <returns> true if vacuum allowed, false if not. </returns>
        private bool IsVacuumAllowed(Vacuum vacuum)
        {
            VacuumChargeReduction targetReduction = vacuum.ToVacuumChargeReduction();

            return SafePhenomGet(() => Phenom.SemIsVacuumChargeReductionAllowed(targetReduction));
        }

        /// <summary> Subscribe to phenom events. </summary>
        /// <param name="phenom"> The phenom. </param>
        private void SubscribeToPhenomEvents(IPhenom phenom)
        {
            if (phenom != null)
            {
                phenom.InstrumentModeChanged += Phenom_InstrumentModeChanged;
                phenom.OperationalModeChanged += Phenom_OperationalModeChanged;
                phenom.FieldWidthChanged += Phenom_FieldWidthChanged;
                phenom.SemWorkingDistanceChanged += Phenom_SemWorkingDistanceChanged;
                phenom.StageModeAndPositionChanged += Phenom_StageModeAndPositionChanged;
                phenom.StageStrokeChanged += Phenom_StageStrokeChanged;
                phenom.FieldWidthRangeChanged += Phenom_FieldWidthRangeChanged;
                phenom.SemRotationChanged += Phenom_SemRotationChanged;
                phenom.SemViewingModeChanged += Phenom_SemViewingModeChanged;
                phenom.SemDeviceModeChanged += Phenom_SemDeviceModeChanged;
                phenom.SemSpotSizeRangeChanged += Phenom_SemSpotSizeRangeChanged;
                phenom.SemWorkingDistanceRangeChanged += Phenom_SemWorkingDistanceRangeChanged;
                phenom.SemContrastChanged += Phenom_SemContrastChanged;
                phenom.SemBrightnessChanged += Phenom_SemBrightnessChanged;
                phenom.ExclusiveAccessStatusChanged += Phenom_ExclusiveAccessStatusChanged;
                phenom.ConnectedChanged += Phenom_ConnectedChanged;
            }
        }

        /// <summary> Unsubscribe to phenom events. </summary>
        /// <param name="phenom"> The phenom. </param>
        private void UnsubscribeToPhenomEvents(IPhenom phenom)
        {
            if (phenom != null)
            {
                phenom.InstrumentModeChanged -= Phenom_InstrumentModeChanged;
                phenom.OperationalModeChanged -= Phenom_OperationalModeChanged;
                phenom.FieldWidthChanged -= Phenom_FieldWidthChanged;
                phenom.SemWorkingDistanceChanged -= Phenom_SemWorkingDistanceChanged;
                phenom.StageModeAndPositionChanged -= Phenom_StageModeAndPositionChanged;
                phenom.StageStrokeChanged -= Phenom_StageStrokeChanged;
                phenom.FieldWidthRangeChanged -= Phenom_FieldWidthRangeChanged;
                phenom.SemRotationChanged -= Phenom_SemRotationChanged;
                phenom.SemViewingModeChanged -= Phenom_SemViewingModeChanged;
                phenom.SemDeviceModeChanged -= Phenom_SemDeviceModeChanged;
                phenom.SemSpotSizeRangeChanged -= Phenom_SemSpotSizeRangeChanged;
                phenom.SemWorkingDistanceRangeChanged -= Phenom_SemWorkingDistanceRangeChanged;
                phenom.SemContrastChanged -= Phenom_SemContrastChanged;
                phenom.SemBrightnessChanged -= Phenom_SemBrightnessChanged;
                phenom.ExclusiveAccessStatusChanged -= Phenom_ExclusiveAccessStatusChanged;
                phenom.ConnectedChanged -= Phenom_ConnectedChanged;
            }
        }

        /// <summary> Event handler. Called by Phenom for stage mode and position changed events. </summary>
        /// <param name="stageModeAndPosition"> The stage mode and position. </param>
        private void Phenom_StageModeAndPositionChanged(StageModeAndPosition stageModeAndPosition)
        {
            UpdateStagePosition(stageModeAndPosition.Position);
        }

        private void Phenom_StageStrokeChanged(StageStroke value)
        {
            UpdateStageLimits(value);
        }

        private void Phenom_FieldWidthChanged(double value)
        {
            UpdateHfw(value);
        }

        private void Phenom_SemWorkingDistanceChanged(double value)
        {
            UpdateWorkingDistance(value);
        }

        private void Phenom_SemSpotSizeRangeChanged(RangeD value)
        {
            UpdateSpotSizeLimits(value);
        }

        private void Phenom_SemWorkingDistanceRangeChanged(RangeD value)
        {
            UpdateWDLimits(value);
        }

        private void Phenom_SemBrightnessChanged(double value)
        {
            UpdateBrightness(value);
        }

        private void Phenom_SemContrastChanged(double value)
        {
            UpdateContrast(value);
        }

        private void Phenom_SemViewingModeChanged(SemViewingMode value)
        {
            UpdateSemViewingMode(value);
        }

        private void Phenom_InstrumentModeChanged(InstrumentMode value)
        {
            UpdateInstrumentMode(value);
        }

        private void Phenom_OperationalModeChanged(OperationalMode mode)
        {
            UpdateOperationalMode(mode);
        }

        private void Phenom_SemDeviceModeChanged(SemMode mode)
        {
            UpdateSemDeviceMode(mode);
        }

        private void Phenom_FieldWidthRangeChanged(RangeD value)
        {
            UpdateCurrentHfwLimits(value);
        }

        private void Phenom_SemRotationChanged(double value)
        {
            UpdateScanRotationAngle(value);
        }

        private void Phenom_ExclusiveAccessStatusChanged(bool value, string message)
        {
            UpdateExclusiveAccess();
        }

        /// <summary>
        /// Event handler. Called by Phenom for connected changed events.
        /// </summary>
        /// <param name="value">
        /// true to's value.
        /// </param>
        private void Phenom_ConnectedChanged(bool value)
        {
            lock (updateConnectionLockKey)
            {
                // The actual connection state is re-queried rather than trusting the argument.
                // Lost connections become Initializing, which still counts as connected.
                if (Phenom?.Connected() == true)
                {
                    Log.Trace(this, "Phenom reconnected");
                    if (ConnectionState == MicroscopeConnectionState.Initializing)
                        notificationPopupService?.Show("Phenom connected",
                            $"The connection to the Phenom restored.");
                    ConnectionState = MicroscopeConnectionState.Connected;
                    UpdateMicroscopeState();
                }
                else
                {
                    Log.Trace(this, "Phenom disconnected");
                    ConnectionState = MicroscopeConnectionState.Initializing;
                    notificationPopupService?.Show("Phenom disconnected",
                        $"The connection to the Phenom has been lost. Attempting to reconnect.");
                }
            }
        }

        private void InitializaLimits()
        {
            // Defaults until the instrument reports its ranges; the Update methods overwrite them
            // only when the device is ready.
            HighVoltageLimits = new Limits<double> { Min = 1000, Max = 20000 };
            SpotSizeLimits = new Limits<double> { Min = 1, Max = 6 };
            WDLimits = new Limits<double> { Min = 0.001, Max = 0.08 };
        }

        /// <summary> Executes the is connected changed action. </summary>
        private void OnIsConnectedChanged()
        {
            IsConnectedChanged?.Invoke(this, EventArgs.Empty);
            UpdateSemReady();
        }

        /// <summary> Updates the sem ready. </summary>
        private void UpdateSemReady()
        {
            // Error counts as ready along with Sem.
            IsSemReady = IsConnected
                && CurrentInstrumentMode == InstrumentMode.Sem
                && (CurrentOperationalMode == OperationalMode.Sem
                || CurrentOperationalMode == OperationalMode.Error);
        }

        /// <summary> Updates the microscope state. </summary>
        private void UpdateMicroscopeState()
        {
            // Exclusive access is read first so ConnectionState is final before mode reads gated
            // on IsConnected. UpdateSemDeviceMode comes before the values gated on
            // IsSemDeviceReady.
            UpdateExclusiveAccess();
            UpdateInstrumentMode();
            UpdateOperationalMode();
            UpdateSemDeviceMode();
            UpdateSemViewingMode();
            UpdateScanRotationAngle();
            UpdateStagePosition();
            UpdateHfw();
            UpdateWorkingDistance();
            UpdateWDLimits();
            UpdateCurrentHfwLimits();
            UpdateSpotSizeLimits();
            UpdateHighTenstionLimits();
            UpdateStageLimits();
            UpdateBrightness();
            UpdateContrast();
            UpdateSemReady();
        }

        /// <summary> Updates the scan rotation angle described by scale. </summary>
        /// <param name="value"> (Optional) The value. </param>
        private void UpdateScanRotationAngle(double? value = null)
        {
            Angle scanRotation;
            if (IsSemDeviceReady)
            {
                var rot = value ?? SafePhenomGet(() => Phenom.GetSemRotation());
                // Converts the instrument's sign into this class's; the backing field is set
                // directly so the instrument is not written back.
                scanRotation = Angle.FromRadians(-rot); // Negating here...
            } 
            else
                scanRotation = Angle.Empty;
            if (!Decimal.DoubleEqualsWithPrecision(scanRotationAngle.Radians, scanRotation.Radians, 3))
            {
                scanRotationAngle = scanRotation;
                ScanRotationAngleChanged?.Invoke(this, EventArgs.Empty);
                // HfwChanged is raised again so listeners redraw the rotated field of view.
                HfwChanged?.Invoke(this, new HfwChangedEventArgs(hfw));
            }
        }

        /// <summary> Updates the sem device mode. </summary>
        /// <param name="mode"> (Optional) The mode. </param>
        private void UpdateSemDeviceMode(SemMode? mode = null)
        {
            if (mode != null)
                CurrentSemDeviceMode = mode;
            else
                CurrentSemDeviceMode = IsConnected ?
                    SafePhenomGet(() => Phenom.GetSemDeviceMode()) : (SemMode?)null;


            // A device mode change changes IsSemDeviceReady, so every value it gates is re-read.
            UpdateCurrentHfwLimits();
            UpdateWorkingDistance();
            UpdateWDLimits();
            UpdateHighTenstionLimits();
            UpdateSpotSizeLimits();
            UpdateBrightness();
            UpdateContrast();
        }

        /// <summary> Updates the operational mode. </summary>
        /// <param name="value"> (Optional) The value. </param>
        private void UpdateOperationalMode(OperationalMode? value = null)
        {
            if (value != null)
                CurrentOperationalMode = value.Value;
            else
                CurrentOperationalMode = IsConnected ?
                    SafePhenomGet(() => Phenom.GetOperationalMode()) : OperationalMode.Unknown;


            CanSetScanRotationChanged?.Invoke(this, EventArgs.Empty);
            UpdateSemReady();
        }

        /// <summary> Updates the instrument mode. </summary>
        private void UpdateInstrumentMode(InstrumentMode? value = null)
        {
            if (value != null)
                CurrentInstrumentMode = value;
            else
                CurrentInstrumentMode = IsConnected ?
                    SafePhenomGet(() => Phenom.GetInstrumentMode()) : (InstrumentMode?)null;
        }

        /// <summary> Updates the sem viewing mode. </summary>
        /// <param name="value"> (Optional) The value. </param>
        private void UpdateSemViewingMode(SemViewingMode? value = null)
        {
            if (value != null)
                CurrentSemViewingMode = value;
            else
                CurrentSemViewingMode = IsConnected ?
                    GetSemViewingMode() : (SemViewingMode?)null;
        }
        /// <summary> Updates the hfw. </summary>
        /// <param name="value"> (Optional) The value. </param>
        private void UpdateHfw(double? value = null)
        {
            var hfwValue = value ?? GetHfw();

            if (IsSemDeviceReady && hfwValue != null)
                Hfw = Length.FromMeters((double)hfwValue);
            else
                Hfw = Length.Empty;
        }

        /// <summary> Updates the working distance. </summary>
        private void UpdateWorkingDistance(double? value = null)
        {
            if (IsSemDeviceReady)
                try
                {
                    WorkingDistance = value ?? SafePhenomGet(() => Phenom.GetSemWD());
                }
                catch
                {
                    WorkingDistance = null;
                }
            else
                WorkingDistance = null;
        }

        /// <summary> Updates the wd limits. </summary>
        /// <param name="value"> (Optional) The value. </param>
        private void UpdateWDLimits(RangeD? value = null)
        {
            if (IsSemDeviceReady)
                try
                {
                    var limits = value ?? SafePhenomGet(() => Phenom.GetSemWDRange());
                    WDLimits = new Limits<double> { Min = limits.Min, Max = limits.Max };
                }
                catch (Exception exc)
                {
                    Log.Error(this, $"Could not read WDLimits", exc);
                }
        }

        /// <summary> Updates the current HFW limits. </summary>
        /// <param name="value"> (Optional) The value to update the HFW Limits to. </param>
        private void UpdateCurrentHfwLimits(RangeD? value = null)
        {
            // Event values are used only when ready; otherwise the limits are re-read, which gives
            // null when not ready.
            if (value != null && IsSemDeviceReady)
            {
                HfwLimits = new Limits<double> { Min = value.Value.Min, Max = value.Value.Max };
            }
            else
            {
                HfwLimits = GetHfwLimits();
            }
        }

        /// <summary> Updates the stage limits. </summary>
        private void UpdateStageLimits(StageStroke? stageStroke = null)
        {
            StageStroke? stage = null;
            // This is a little redundant, just trying to keep it consistent with other functions
            if (stageStroke != null)
                stage = stageStroke;
            else if (IsConnected)
                stage = SafePhenomGet(() => Phenom.GetStageStroke());

            if (stage != null)
            {
                Position min = new Position(Length.FromMeters(stage.Value.SemX.Min), Length.FromMeters(stage.Value.SemY.Min),
                   null, null, null, null);
                Position max = new Position(Length.FromMeters(stage.Value.SemX.Max), Length.FromMeters(stage.Value.SemY.Max),
                   null, null, null, null);
                StageLimits = new Limits<Position> { Min = min, Max = max };
            }
            else
            {
                StageLimits = null;
            }
        }

        /// <summary> Updates the high tension limits. </summary>
        /// <param name="value"> (Optional) The value. </param>
        private void UpdateHighTenstionLimits(RangeD? value = null)
        {
            if (IsSemDeviceReady)
                try
                {
                    var limits = value ?? SafePhenomGet(() => Phenom.GetSemHighTensionRange());
                    // The instrument's negative range is mapped to positive volts. For example,
                    // [-20000, -1000] becomes Min 1000, Max 20000.
                    HighVoltageLimits = new Limits<double> { Min = -limits.Max, Max = -limits.Min };
                }
                catch (Exception exc)
                {
                    Log.Error(this, $"Could not read HighVoltageLimits", exc);
                }
        }

        /// <summary> Updates the spot size limits. </summary>
        /// <param name="value"> (Optional) The value. </param>
        private void UpdateSpotSizeLimits(RangeD? value = null)
        {
            if (IsSemDeviceReady)
                try
                {
                    var limits = value ?? SafePhenomGet(() => Phenom.GetSemSpotSizeRange());
                    SpotSizeLimits = new Limits<double> { Min = limits.Min, Max = limits.Max };
                }
                catch (Exception exc)
                {
                    Log.Error(this, $"Could not read SpotSizeLimits", exc);
                }
        }

        /// <summary> Updates the stage position. </summary>
        /// <param name="stagePosition"> (Optional) The stage position. </param>
        private void UpdateStagePosition(PointD? stagePosition = null)
        {
            if (IsSemDeviceReady)
                try
                {
                    var stage = stagePosition ?? SafePhenomGet(() => Phenom.GetStageModeAndPosition().Position);
                    // On failure the last known position is kept.
                    CurrentStagePosition = new Position(stage.X, stage.Y, 0, 0, 0, 0);
                }
                catch
                {
                    //ignore...
                }
            else
                CurrentStagePosition = new Position(Length.Zero, Length.Zero, null, null, null, null);
        }

        /// <summary> Updates the brightness. </summary>
        /// <param name="value"> (Optional) The value. </param>
        private void UpdateBrightness(double? value = null)
        {
            if (IsSemDeviceReady)
                try
                {
                    Brightness = value ?? SafePhenomGet(() => Phenom.GetSemBrightness());
                }
                catch (Exception exc)
                {
                    Log.Error(this, $"Could not read Brightness", exc);
                }
        }

        /// <summary> Updates the contrast. </summary>
        /// <param name="value"> (Optional) The value. </param>
        private void UpdateContrast(double? value = null)
        {
            if (IsSemDeviceReady)
                try
                {
                    Contrast = value ?? SafePhenomGet(() => Phenom.GetSemContrast());
                }
                catch (Exception exc)
                {
                    Log.Error(this, $"Could not read Contrast", exc);
                }
        }


        /// <summary> Gets scan parameters log. </summary>
        /// <param name="scanParams"> Options for controlling the scan. </param>
        /// <returns> The scan parameters log. </returns>
        private string GetScanParamsLog(ScanParams scanParams)
        {
            return string.Format("Size={0}; FrameCount={1}; Detector={2}; HDR={3}; Scale={4}",
                scanParams.Size,
                scanParams.FrameCount,
                scanParams.Detector,
                scanParams.Hdr,
                scanParams.Scale
                );
        }

        /// <summary> Wrap and throw invalid scan parameters exception. </summary>
        /// <exception cref="MapsPhenomException">
        /// Thrown when the Maps microscope error condition occurs.
        /// </exception>
        /// <param name="exc"> The exception. </param>
        private void WrapAndThrowInvalidScanParamsException(Exception exc)
        {
            // Only invalid-scanparams Phenom errors and ArgumentOutOfRange are translated; for
            // anything else this returns and the caller rethrows.
            if ((exc is PhenomException && exc.Message.ToLower().Contains("invalid scanparams"))
                || exc is ArgumentOutOfRangeException)
            {
                Log.Error(this, "Invalid ScanParams", exc);
                throw new MapsPhenomException("Tile set parameters cannot be used in the microscope." +
                    "\r\nAdjust the parameters, for example set a lower resolution or use another detector.");
            }
        }

        /// <summary>
        /// Refreshes lock flags and connection state from the instrument's exclusive-access status.
        /// A lock is "ours" only when its message equals MapsLockId; any other exclusive holder
        /// counts as external. Does nothing while no instrument is set.
        /// </summary>
        private void UpdateExclusiveAccess()
        {
            if (Phenom == null)
                return;
            ExclusiveAccessStatus status = null;
            // Serializes concurrent refreshes (event callback and UpdateMicroscopeState) so the
            // flags, externalSystemLock and ConnectionState stay consistent with each other.
            lock (updateLockKey)
            {
                status = SafePhenomGet(() => Phenom.GetExclusiveAccessStatus());
                IsLockedByExternalProcess = status.IsExclusive
                    && status.Message != MapsLockId;
                IsLockedByThisMaps = status.IsExclusive
                    && status.Message == MapsLockId;

                LockMessage = status.Message;
                Log.Trace(this, $"Exclusive access changed: Exclusive={status.IsExclusive}, Message='{status.Message}' ({IsLockedByExternalProcess},{IsLockedByThisMaps})");
                if (IsLockedByExternalProcess)
                {
                    // The system lock and the popup are taken only on the first external-lock
                    // notice; repeated notices while still locked only reassert ExternallyLocked.
                    // TryLockSystem may return null, in which case the next notice tries again and
                    // shows the popup again.
                    if (externalSystemLock == null)
                    {
                        externalSystemLock = TryLockSystem(externalSystemLockKey);
                        notificationPopupService?.Show("Phenom locked",
                            $"Phenom is currently locked by {LockMessage}");
                    }
                    // ExternallyLocked still counts as IsConnected, so reads keep working while
                    // another process holds the instrument.
                    ConnectionState = MicroscopeConnectionState.ExternallyLocked;
                }
                else
                {
                    externalSystemLock?.Dispose();
                    externalSystemLock = null;
                    // Any state that is not an external lock, including no lock at all, resets the
                    // state to Connected; this also overrides Initializing.
                    ConnectionState = MicroscopeConnectionState.Connected;
                }
            }
            // Raised outside updateLockKey so handlers can call back into the manager without
            // deadlocking on that lock.
            ExclusiveLockStateChanged?.Invoke(this, status);
        }

        private IDisposable externalSystemLock;
        /// <summary>
        /// Tries to take the system lock up to 5 times, one second apart, so the caller may block
        /// about 5 s. Returns null when every attempt hit LockedException; any other exception
        /// propagates at once.
        /// </summary>
        private IDisposable TryLockSystem(object lockKey)
        {
            int attemptCount = 5;
            int reattemptIntervalSecs = 1;
            do
            {
                try
                {
                    return systemLockService.Lock(lockKey);
                }
                catch (LockedException)
                { }
                attemptCount--;
                Thread.Sleep(reattemptIntervalSecs * 1000);
            } while (attemptCount > 0);
            // attemptCount has counted down to 0 by this point, so the logged number is always 0.
            Log.Trace(this, $"Could not lock the system after {attemptCount} attempts.");
            return null;
        }

        /// <summary>
        /// Reads go through the same retry policy as requests but without phenomAccessLock, so a
        /// slow read never blocks a setter.
        /// </summary>
        internal T SafePhenomGet<T>(Func<T> action, [CallerMemberName] string callerName = null)
        {
            return SafePhenomAccessor(action, callerName);
        }

        internal void SafePhenomRequest(Action action, [CallerMemberName] string callerName = null)
        {
            // Setters are serialized on phenomAccessLock, which SetHfw also holds while reading
            // limits and setting HFW. Reads through SafePhenomGet take no lock, so they may
            // interleave with a request.
            lock (phenomAccessLock)
            {
                SafePhenomAccessor<bool>(() =>
                {
                    action.Invoke();
                    return true;
                }, callerName);
            }
        }

        private const int attemptCountLimit = 3;
        private const int retryIntervalSeconds = 3;
        /// <summary>
        /// Runs a Phenom call, retrying on PhenomException up to attemptCountLimit times in total
        /// with retryIntervalSeconds between tries. With 3 attempts and 3 s spacing, a persistently
        /// failing call blocks for about 6 s before rethrowing. Communication, no-response and
        /// unreachable codes are rethrown as MapsPhenomException so callers see a connection
        /// message; any other code is rethrown unchanged. Exceptions other than PhenomException are
        /// never retried.
        /// </summary>
        private T SafePhenomAccessor<T>(Func<T> action, string callerName)
        {
            int attemptCount = 0;
            do
            {
                try
                {
                    return action();
                }
                catch (PhenomException exc)
                {
                    Log.Trace(this, $"{callerName ?? "N/A"} requested, but failed:", exc);
                    attemptCount++;
                    if (attemptCount < attemptCountLimit)
                    {
                        Log.Trace(this, $"Retry in {retryIntervalSeconds} s");
                        Thread.Sleep(retryIntervalSeconds * 1000);
                    }
                    else
                    {
                        if (exc.Code == PhenomErrorCode.CommunicationError
                            || exc.Code == PhenomErrorCode.NoResponse
                            || exc.Code == PhenomErrorCode.Unreachable)
                        {
                            throw new MapsPhenomException("Microscope did not respond. The connection may be lost.", exc);
                        }
                        throw;
                    }
                }
            } while (true);



        }
    }
}
