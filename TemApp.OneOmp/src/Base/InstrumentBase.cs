/*
 * The abstract base maps the public instrument interfaces onto protected members that a derived
 * class supplies, so callers reach each subsystem only through explicit interface members. The
 * generic subclass holds the connected instrument object, treats a non-null one as running, and
 * builds Connect, Disconnect and RefreshConnection on two abstract hooks, ConnectToInstrument and
 * DisconnectFromInstrument. Subsystem objects are cached by property name through CacheableModel.
 * Disconnect disposes the cached ones it names and clears their cache entries before releasing the
 * instrument, so the next access after a reconnect builds them again against the new connection.
 */
using System;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.SampleLoading;
using Rendario.Applications.Common.Omp.Interface.VibrationManagement;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.Core.Utilities.Tasks;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Misc;

namespace TemApp.OneOmp.Base
{
    /// <summary>
    /// Explicit interface members below only forward to the protected members, so derived classes
    /// change behaviour by overriding those, never the interface members.
    /// </summary>
    public abstract class InstrumentBase : CacheableModel, IInstrumentConnection, IInstrument, IInstrumentAlignments
    {
        protected abstract InstrumentDetails Details { get; }
        protected abstract bool IsRunning { get; }
        protected abstract bool IsOffline { get; }
        protected abstract bool IsIntegratedVibrationIsolationSystemSupported { get; }

        protected abstract InstrumentMode Mode { get; set; }
        protected abstract IConfiguration Configuration { get; }
        protected abstract IColumn Column { get; }
        protected abstract IColumnAlignments ColumnAlignments { get; }
        protected abstract IVacuum Vacuum { get; }
        protected abstract IAcquisition Acquisition { get; }
        /// <summary>
        /// Not abstract: set once in the constructor and shared by every derived class.
        /// </summary>
        protected ILogMessage Log { get; }
        protected abstract IScreen Screen { get; }
        protected abstract IDongle Dongle { get; }
        protected abstract ITemperatureControl TemperatureControl { get; }
        protected abstract IDetectors Detectors { get; }
        protected abstract ICmosProtector CmosProtector { get; }
        protected abstract IScan Scan { get; }
        protected abstract IAutoloader AutoLoader { get; }
        protected abstract ISampleLoader SampleLoader { get; }
        protected abstract IVibrationManager VibrationManager { get; }
        protected abstract IUserDoorHatch AutomatedEnclosureDoor { get; }
        protected abstract IIntegratedVibrationIsolationSystem IntegratedVibrationIsolationSystem { get; }
        protected abstract IMetadataConverterHelper MetadataConverterHelper { get; }

        protected TemApp.OneOmp.Interfaces.IPlatformAccess PlatformAccess { get; }
        protected IOmpConfiguration OmpConfiguration { get; }

        /// <summary>
        /// Built on first access and kept in the cache under its own name; it reads Column.Source,
        /// so it can only be created while Column is available, and Disconnect drops it so it is
        /// rebuilt for the next connection.
        /// </summary>
        protected IFegRegister FegRegister => CacheProperty(() => new FegRegister(DisposeStack, Column.Source, PlatformAccess.FileSystemProvider), nameof(FegRegister));

        protected abstract IStorageInformation StorageInformation { get; }

        /// <summary>
        /// These properties return this same object typed as one of its interfaces, so callers can
        /// reach the explicitly implemented members without a cast.
        /// </summary>
        public TemApp.OneOmp.Interfaces.IInstrumentConnection InstrumentConnectionItf => this;

        InstrumentDetails IInstrumentConnection.Details => Details;

        public IInstrument InstrumentItf => this;
        public IInstrumentAlignments InstrumentAlignmentsItf => this;
        bool IInstrument.IsDisposed => IsDisposed;

        bool IInstrument.IsRunning => IsRunning;

        bool IInstrument.IsOffline => IsOffline;

        IOmpConfiguration IInstrument.OmpConfiguration => OmpConfiguration;

        InstrumentMode IInstrument.Mode
        {
            get => Mode;
            set => Mode = value;
        }
        IConfiguration IInstrument.Configuration => Configuration;
        IColumn IInstrument.Column => Column;

        IColumnAlignments IInstrumentAlignments.ColumnAlignments => ColumnAlignments;

        IVacuum IInstrument.Vacuum => Vacuum;
        IAcquisition IInstrument.Acquisition => Acquisition;
        IScreen IInstrument.Screen => Screen;
        IDongle IInstrument.Dongle => Dongle;
        ITemperatureControl IInstrument.TemperatureControl => TemperatureControl;
        IDetectors IInstrument.Detectors => Detectors;
        ICmosProtector IInstrument.CmosProtector => CmosProtector;
        IScan IInstrument.Scan => Scan;
        IAutoloader IInstrument.Autoloader => AutoLoader;
        ISampleLoader IInstrument.SampleLoader => SampleLoader;
        IVibrationManager IInstrument.VibrationManager => VibrationManager;
        IUserDoorHatch IInstrument.AutomatedEnclosureDoor => AutomatedEnclosureDoor;
        IIntegratedVibrationIsolationSystem IInstrument.IntegratedVibrationIsolationSystem => IntegratedVibrationIsolationSystem;
        bool IInstrument.IsIntegratedVibrationIsolationSystemSupported => IsIntegratedVibrationIsolationSystemSupported;

        IMetadataConverterHelper IInstrument.MetadataConverterHelper => MetadataConverterHelper;
        IFegRegister IInstrument.FegRegister => FegRegister;

        IStorageInformation IInstrument.StorageInformation => StorageInformation;

        /// <summary>
        /// Missing configuration or platform access throws at construction; the log is keyed by
        /// GetType(), so messages carry the derived class rather than this base.
        /// </summary>
        protected InstrumentBase(InstrumentConstructorArgs args) : base(args.DisposeStack)
        {
            OmpConfiguration = args.OmpConfiguration.ThrowWhenNull(nameof(args.OmpConfiguration));
            PlatformAccess = args.PlatformAccess.ThrowWhenNull(nameof(args.PlatformAccess));
            Log = new LogMessage(Constants.LogOriginator, GetType());
        }

        Result IInstrumentConnection.Connect()
        {
            return Connect();
        }

        void IInstrumentConnection.Disconnect()
        {
            Disconnect();
        }

        void IInstrument.RefreshConnection()
        {
            RefreshConnection();
        }

        IHealthMonitoring IInstrument.GetHealthMonitoring(string publisherName)
        {
            return GetHealthMonitoring(publisherName);
        }

        IHealthMonitoringParameters IInstrument.GetHealthMonitoringParameters(string publisherName)
        {
            return GetHealthMonitoringParameters(publisherName);
        }

        /// <summary>
        /// Hooks that the interface members above forward to; the generic subclass below provides
        /// the connection handling.
        /// </summary>
        protected abstract Result Connect();
        protected abstract void Disconnect();
        protected abstract void RefreshConnection();
        protected abstract IHealthMonitoring GetHealthMonitoring(string publisherName);
        protected abstract IHealthMonitoringParameters GetHealthMonitoringParameters(string publisherName);
    }

    public abstract class InstrumentBase<TIOMIInstrument> : InstrumentBase where TIOMIInstrument : class
    {
        protected InstrumentBase(InstrumentConstructorArgs args) : base (args)
        {
            // I need done after derived class, with virtual function calls to end up at derived class too.
            DisposeStack.Push(new DisposableAction(Disconnect));
        }

        /// <summary>
        /// Null until ConnectToInstrument returns, and reset to null by Disconnect.
        /// </summary>
        protected TIOMIInstrument IOMInstrument { get; set; }

        /// <summary>
        /// Reports only whether an instrument object is held, not whether it still responds.
        /// </summary>
        protected override bool IsRunning => IOMInstrument != null;
                
        protected abstract TIOMIInstrument ConnectToInstrument();

        protected abstract void DisconnectFromInstrument();

        /// <summary>
        /// On .NET Framework this lets the catch below also take corrupted-state exceptions from
        /// native or COM calls, so a failed connect becomes a failed Result instead of ending the
        /// process.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override Result Connect()
        {
            try
            {
                IOMInstrument = ConnectToInstrument();

                // Throwing here reuses the catch below, so a version mismatch reaches the caller
                // as a failed Result carrying this message, with the supported versions joined by
                // ", ".
                if (VersionUtils.HasCompatibleVersionFor(Details.SupportedTemVersions, Configuration.TemServerVersion) == false)
                {
                    throw new InvalidOperationException($"Instrument is available, but need at least version(s): {Details.SupportedTemVersions.ToDelimitedString(", ")} iso {Configuration.TemServerVersion}.");
                }

                return Result.Ok();
            }
            catch (Exception ex)
            {
                // An exception with a null or empty message still yields a readable failure text.
                return Result.Failed(!string.IsNullOrEmpty(ex.Message) ? ex.Message : "Connecting to IOM failed without reason");
            }
        }

        /// <summary>
        /// Subsystems are released first, while the instrument connection still exists; only the
        /// properties named here are released, and any others keep their cached values across a
        /// reconnect.
        /// </summary>
        protected override void Disconnect()
        {
            DisposeAndInvalidateProperty(nameof(Configuration));
            DisposeAndInvalidateProperty(nameof(Column));
            DisposeAndInvalidateProperty(nameof(ColumnAlignments));

            DisposeAndInvalidateProperty(nameof(Vacuum));
            DisposeAndInvalidateProperty(nameof(Acquisition));
            DisposeAndInvalidateProperty(nameof(Screen));
            DisposeAndInvalidateProperty(nameof(AutoLoader));
            DisposeAndInvalidateProperty(nameof(TemperatureControl));
            DisposeAndInvalidateProperty(nameof(Detectors));
            DisposeAndInvalidateProperty(nameof(CmosProtector));
            DisposeAndInvalidateProperty(nameof(Scan));
            DisposeAndInvalidateProperty(nameof(SampleLoader));
            DisposeAndInvalidateProperty(nameof(VibrationManager));
            DisposeAndInvalidateProperty(nameof(IntegratedVibrationIsolationSystem));
            DisposeAndInvalidateProperty(nameof(FegRegister));

            // Runs after the subsystems are gone, so none of them is left holding the released
            // connection.
            DisconnectFromInstrument();

            // Makes IsRunning false and turns RefreshConnection into a no-op until the next
            // Connect.
            IOMInstrument = null;
        }

        protected override void RefreshConnection()
        {
            // Nothing to refresh when not connected; it does not open a first connection.
            if (IOMInstrument == null) { return; }

            Disconnect();
            var connectResult = Connect();
            // Unlike Connect, a refresh reports failure by throwing with the Result message,
            // leaving the instrument disconnected.
            if (!connectResult.Succeeded) { throw new InvalidOperationException(connectResult.Message); }
        }

        /// <summary>
        /// Releases one cached property and clears its entry so the next read creates a fresh
        /// object; a property never read is skipped, so no object is created only to be disposed.
        /// </summary>
        void DisposeAndInvalidateProperty(string propertyName)
        {
            if (!IsCached(propertyName)) { return; }

            // The null factory is never run here because IsCached was checked above; the call only
            // fetches the existing value.
            object cachedObject = CacheProperty<object>(() => null, propertyName);
            if (cachedObject is IDisposable disposable)
            {
                // Disposed through the dispose stack that was given to the object, not by calling
                // Dispose directly.
                DisposeStack.DisposeItem(disposable);
            }

            InvalidateCacheProperty(propertyName);
        }
    }
}
