/*
 * Connects to the TEM server over COM and exposes the IOM4 instrument's subsystems as wrapper
 * objects over its COM interfaces. Each subsystem property hands a factory to CacheProperty, keyed
 * by the member's name. Many factories pick an implementation from Configuration, the TEM server
 * version or whether a COM interface cast succeeds, and fall back to an UnAvailable singleton
 * otherwise. Instrument4Connection holds the live connection: ConnectToInstrument reuses it and
 * DisconnectFromInstrument releases it. The Mode property reads and writes the column mode, and
 * the detector factories choose between Camera Capabilities (CAP) and classic implementations.
 */
using System;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.Generic;
using TemApp.OneOmp.Generic.Falcon;
using TemApp.OneOmp.Generic.Flucam;
using TemApp.OneOmp.Generic.Gardatra;
using TemApp.OneOmp.Generic.SampleLoading;
using TemApp.OneOmp.Generic.Storage;
using TemApp.OneOmp.IOM4.CameraCapabilities;
using TemApp.OneOmp.IOM4.Edx;
using TemApp.OneOmp.IOM4.Eels;
using TemApp.OneOmp.IOM4.Pillar;
using TemApp.OneOmp.IOM4.Pixelating;
using TemApp.OneOmp.IOM4.SampleLoading;
using TemApp.OneOmp.IOM4.Scanning;
using TemApp.OneOmp.IOM4.Stem;
using TemApp.OneOmp.IOM4.Storage;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.SampleLoading;
using TemApp.OneOmp.Misc;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Sky.VibrationManagement;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Omp.Interface.VibrationManagement;

namespace TemApp.OneOmp.IOM4
{
    public class Instrument : InstrumentBase<IomCoreRCW.IInstrument4>
    {
        /// <summary>
        /// Non-null exactly while a connection is held. ConnectToInstrument sets it and clears it
        /// on failure; DisconnectFromInstrument clears it after releasing the COM instance.
        /// </summary>
        private IomCoreRCW.IInstrument4Connection Instrument4Connection { get; set; }

        /// <summary>
        /// Makes the connection to the TEM server; the default creates the COM class, a stand-in server hands in its own.
        /// </summary>
        public static Func<IomCoreRCW.IInstrument4Connection> ConnectionFactory { get; set; } = () => new IomCoreRCW.Instrument4ConnectionClass();

        /// <summary>
        /// Expression-bodied, so the cast runs on every access. It throws instead of returning null
        /// when the column does not support IColumn2_5; GetColumnMode and SetColumnMode both go
        /// through it.
        /// </summary>
        protected IomOpticsRCW.IColumn2_5 IOMColumn25 => IOMInstrument.Column.Column.As<IomOpticsRCW.IColumn2_5>().ThrowWhenNull(nameof(IOMColumn25));

        #region Sub-systems

        /// <summary>
        /// Several other members read this object's TemServerVersion, AutoloaderAvailable,
        /// CondenserLensSystem and IVIS flag to choose their implementations.
        /// </summary>
        protected override IConfiguration Configuration => CacheProperty(() =>
            new Configuration(DisposeStack, this, IOMInstrument, IOMInstrument.CommercialInfo.As<IomComercialInfoRCW.IConfiguration>()), nameof(Configuration));

        protected override IDetectors Detectors => CacheProperty(GetDetectors, nameof(Detectors));

        protected override IAutoloader AutoLoader => CacheProperty(GetSupportedAutoLoader, nameof(AutoLoader));

        protected override Rendario.Applications.Common.Omp.Interface.SampleLoading.ISampleLoader SampleLoader => CacheProperty(GetSupportedSampleLoader, nameof(SampleLoader));

        protected override IVibrationManager VibrationManager => CacheProperty(() => 
            VibrationManagerUtils.GetSupportedVibrationManager(DisposeStack, PlatformAccess, Configuration.TemServerVersion), nameof(VibrationManager));

        /// <summary>
        /// Only IInstrument4_4 exposes UserDoorHatch. The ?. yields null when that interface is
        /// missing, and the as-cast yields null when the hatch has another type; either case
        /// returns the UnAvailable singleton.
        /// </summary>
        protected override IUserDoorHatch AutomatedEnclosureDoor => CacheProperty(() =>
        {
            var iomUserDoorHatchSubInstrument = IOMInstrument.As<IomCoreRCW.IInstrument4_4>();
            var uDH = (iomUserDoorHatchSubInstrument?.UserDoorHatch) as IomUserDoorHatchRCW.IUserDoorHatch;
            if (uDH != null)
            {
                return new UserDoorHatch(DisposeStack, PlatformAccess, uDH);
            }
            return UnAvailableUserDoorHatch.Instance;
        }, nameof(AutomatedEnclosureDoor));

        protected override ITemperatureControl TemperatureControl => CacheProperty(GetSupportedTemperatureControl, nameof(TemperatureControl));

        protected override IColumn Column => CacheProperty(() => ImplementationSelector.GetSupportedColumn(DisposeStack, this, PlatformAccess, IOMInstrument, Configuration.TemServerVersion), nameof(Column));

        /// <summary>
        /// Not stored separately: it casts whatever Column returned, so it throws
        /// InvalidCastException if the selected column type does not implement IColumnAlignments.
        /// </summary>
        protected override IColumnAlignments ColumnAlignments => (IColumnAlignments)Column;

        protected override IAcquisition Acquisition => CacheProperty(() =>
            new TemApp.OneOmp.Generic.Acquisition(DisposeStack, this, PlatformAccess), nameof(Acquisition));

        protected override IMetadataConverterHelper MetadataConverterHelper => CacheProperty(() =>
            new MetadataConverterHelper(this, PlatformAccess.ConfigHelper), nameof(MetadataConverterHelper));

        protected override IScan Scan => CacheProperty(GetSupportedScan, nameof(Scan));

        /// <summary>
        /// The vacuum wrapper also receives the raw COM autoloader object, not the generic
        /// AutoLoader property.
        /// </summary>
        protected override IVacuum Vacuum => CacheProperty(() => new IOM4.SampleLoading.Vacuum(
            DisposeStack, PlatformAccess, this, IOMInstrument.Vacuum.As<RenleFen.IVacuum2>(), IOMInstrument.AutoLoader), nameof(Vacuum));

        protected override IScreen Screen => CacheProperty(() => new Screen(
            DisposeStack, PlatformAccess, this, IOMInstrument.FluScreens.FluScreen2.As<IomFluscreenRCW.IFluScreen2>()), nameof(Screen));

        protected override IDongle Dongle => CacheProperty(() => new License(), nameof(Dongle));

        protected override ICmosProtector CmosProtector => CacheProperty(() => new CmosProtector(
            DisposeStack, PlatformAccess, this, IOMInstrument.CmosProtector.As<IomAcquisitionCameraRCW.ICmosProtector>()), nameof(CmosProtector));

        protected override IIntegratedVibrationIsolationSystem IntegratedVibrationIsolationSystem => CacheProperty(GetSupportedIntegratedVibrationIsolationSystem, nameof(IntegratedVibrationIsolationSystem));

        #endregion

        #region Constructors

        public Instrument(InstrumentConstructorArgs args) : base(args) { }



        #endregion

        /// <summary>
        /// Idempotent while connected. The factory runs through the COM dispatcher at AboveNormal
        /// priority, so the connection object is created on that dispatcher's thread; Connect is
        /// then called on the returned object.
        /// </summary>
        protected override IomCoreRCW.IInstrument4 ConnectToInstrument()
        {
            // Already connected
            if (Instrument4Connection != null)
            {
                // Connect is not called again, and no new connection object is created.
                return IOMInstrument;
            }

            try
            {
                Instrument4Connection = PlatformAccess.COMDispatcher.Invoke(ConnectionFactory, DispatcherPriority.AboveNormal);
                Instrument4Connection.Connect();
                return Instrument4Connection.Instrument;
            }
            catch (Exception ex)
            {
                Log.Developer2.Warning(ex.ToString());
                // Clearing the field makes the next call try a full reconnect instead of taking
                // the early return with a half-made connection; throw; keeps the original stack
                // trace.
                Instrument4Connection = null;
                throw;
            }
        }

        /// <summary>
        /// Always true here, so on this instrument only Configuration decides whether IVIS is
        /// offered.
        /// </summary>
        protected override bool IsIntegratedVibrationIsolationSystemSupported => true;

        protected override bool IsOffline => false;

        /// <summary>
        /// A no-op when not connected. After the release the field is cleared, so a later
        /// ConnectToInstrument builds a fresh connection.
        /// </summary>
        protected override void DisconnectFromInstrument()
        {
            if (Instrument4Connection == null)
            {
                return;
            }

            Instrument4Connection.ReleaseCOMInstance();
            Instrument4Connection = null;
        }

        protected override IHealthMonitoring GetHealthMonitoring(string publisherName) => 
            new TemApp.OneOmp.Misc.HealthMonitoring(DisposeStack, publisherName);

        protected override IHealthMonitoringParameters GetHealthMonitoringParameters(string publisherName) =>
            new TemApp.OneOmp.Misc.HealthMonitoringParameters(DisposeStack, publisherName);
 
        /// <summary>
        /// The checks run in this order: configuration flag, then presence of the COM autoloader,
        /// then simulation. Simulation therefore still needs a configured and present COM
        /// autoloader; with the flag false the result is UnAvailableAutoLoader even in simulation.
        /// </summary>
        protected virtual IAutoloader GetSupportedAutoLoader()
        {
            if (Configuration.AutoloaderAvailable == false)
            {
                Log.Developer1.Information("Auto loader not configured, returning UnAvailableAutoLoader.");
                return UnAvailableAutoLoader.Instance;
            }

            if (IOMInstrument.AutoLoader == null)
            {
                Log.Developer1.Information("Auto loader not available, returning UnAvailableAutoLoader.");
                return UnAvailableAutoLoader.Instance;
            }

            if (Rendario.Applications.Common.Omp.Interface.Simulation.SimulationMode.IsApplicationInSimulation())
            {
                Log.Developer1.Information("Application is in simulation mode, returning SimulatedAutoloader.");
                return new SimulatedAutoloader(true);
            }

            // The IOM-specific autoloader is chosen by TEM server version and then wrapped in the
            // generic AutoLoader with the constant initialize and load/unload timeouts.
            var autoLoader = AutoLoaderUtils.GetIomAutoLoader(DisposeStack, PlatformAccess, this, IOMInstrument.AutoLoader, Configuration.TemServerVersion);

            Log.Developer1.Information($"Using {autoLoader.GetType().FullName} for generic AutoLoader class.");
            return new AutoLoader(DisposeStack, this, autoLoader, Constants.AutoLoaderInitializeTimeout, Constants.AutoLoaderLoadUnloadTimeout);
        }

        /// <summary>
        /// Gated on the same autoloader configuration flag as GetSupportedAutoLoader. After that,
        /// the helper's result decides: Value on success, otherwise its Message is logged and the
        /// UnAvailable singleton is returned.
        /// </summary>
        protected virtual ITemperatureControl GetSupportedTemperatureControl()
        {
            if (Configuration.AutoloaderAvailable == false)
            {
                Log.Developer1.Information(nameof(GetSupportedTemperatureControl), "Auto loader not configured, returning UnAvailableTemperatureControl.");
                return UnAvailableTemperatureControl.Instance;
            }

            var result = AutoLoaderUtils.GetSupportedTemperatureControl(DisposeStack, PlatformAccess, this, IOMInstrument.AutoLoader);

            if (result.Succeeded)
            {
                var temperatureControl = result.Value;
                Log.Developer1.Information($"Using {temperatureControl.GetType().FullName} for TemperatureControl support.");
                return temperatureControl;
            }

            Log.Developer1.Information(nameof(GetSupportedTemperatureControl), "{0}, returning UnAvailableTemperatureControl.", result.Message);
            return UnAvailableTemperatureControl.Instance;
        }

        protected virtual Rendario.Applications.Common.Omp.Interface.SampleLoading.ISampleLoader GetSupportedSampleLoader()
        {
            // The ?. covers only the IInstrument4_4 cast. A null from either cast leads to the
            // UnAvailable branch.
            var sampleLoader = IOMInstrument.As<IomCoreRCW.IInstrument4_4>()?.SampleLoader.As<IomSampleLoaderRCW.ISampleLoader>();
            if (sampleLoader == null)
            {
                Log.Developer1.Information("Sample loader not available, returning UnAvailableSampleLoader.");
                return UnAvailableSampleLoader.Instance;
            }

            Log.Developer1.Information($"Using {typeof(SampleLoader).FullName} for Sample loader support.");
            return new SampleLoader(DisposeStack, PlatformAccess, sampleLoader);
        }

        /// <summary>
        /// The support flag is checked before configuration. Either being false returns the
        /// UnAvailable singleton without touching the COM IVIS object.
        /// </summary>
        protected virtual IIntegratedVibrationIsolationSystem GetSupportedIntegratedVibrationIsolationSystem()
        {
            if(IsIntegratedVibrationIsolationSystemSupported == false)
            {
                Log.Developer1.Information("IVIS is not supported, returning UnAvailableIntegratedVibrationIsolationSystem.");
                return UnAvailableIntegratedVibrationIsolationSystem.Instance;
            }

            if(Configuration.IsIntegratedVibrationIsolationSystemConfigured == false)
            {
                Log.Developer1.Information("IVIS is not configured, returning UnAvailableIntegratedVibrationIsolationSystem.");
                return UnAvailableIntegratedVibrationIsolationSystem.Instance;
            }

            return new IntegratedVibrationIsolationSystem(DisposeStack, PlatformAccess, this, IOMInstrument.IntegratedVibrationIsolationSystem.As<BrimeNia.IIVIS>());
        }

        /// <summary>
        /// A null or empty collection falls back to DefaultStorageInformation, which is built from
        /// configuration alone and is not registered on DisposeStack.
        /// </summary>
        protected virtual IStorageInformation GetSupportedStorageInformation()
        {
            var storageInformationCollection = StorageUtils.FindStorageInformation(IOMInstrument);

            if (storageInformationCollection.IsNullOrEmpty())
            {
                Log.Developer1.Information("StorageInformation not available, returning DefaultStorageInformation.");
                return new DefaultStorageInformation(PlatformAccess.ConfigHelper);
            }

            Log.Developer1.Information($"Using {typeof(StorageInformation).FullName} for StorageInformation support.");
            return new StorageInformation(DisposeStack, storageInformationCollection, PlatformAccess.ConfigHelper);
        }

        /// <summary>
        /// The COM scan is cast once to test support. The wrapper is then built over a second cast
        /// of the same object.
        /// </summary>
        protected virtual IScan GetSupportedScan()
        {
            var iomScan = IOMInstrument.Scan.As<IomAcquisitionScanRCW.IScan>();
            if (iomScan == null)
            {
                Log.Developer1.Information("IScan is not supported, returning UnAvailableScan.");
                return UnAvailableScan.Instance;
            }

            Log.Developer1.Information($"Using {typeof(Scan).FullName} for Scan support.");
            return new Scan(DisposeStack, PlatformAccess, this, IOMInstrument.Scan.As<IomAcquisitionScanRCW.IScan>());
        }

        #region Mode

        /// <summary>
        /// Only ColumnOperatingMode is mapped. Projector, probe and illumination fields do not
        /// affect the reported mode.
        /// </summary>
        private InstrumentMode GetInstrumentMode()
        {
            var columnMode = GetColumnMode();
            return columnMode.ColumnOperatingMode.ToOmpInstrumentMode();
        }

        /// <summary>
        /// Throws when GetMode returns an object without IColumnMode2, so callers never see null.
        /// </summary>
        protected IomOpticsRCW.IColumnMode2 GetColumnMode()
        {
            return IOMColumn25.GetMode().As<IomOpticsRCW.IColumnMode2>().ThrowWhenNull(nameof(GetColumnMode));
        }

        protected void SetColumnMode(IomOpticsRCW.IColumnMode2 mode)
        {
            IOMColumn25.SetMode(mode);
        }

        /// <summary>
        /// Read-modify-write: the current mode object is fetched, its fields are changed and it is
        /// written back whole. Fields not set here keep their current values. An unknown mode
        /// throws before SetColumnMode, so the column is left unchanged.
        /// </summary>
        private void SetInstrumentMode(InstrumentMode instrumentMode)
        {
            var iomColumnMode = GetColumnMode();
            switch (instrumentMode)
            {
                case InstrumentMode.Imaging:
                    iomColumnMode.ColumnOperatingMode = IomOpticsRCW.enColumnOperatingMode.enColumnOperatingMode_Imaging;
                    iomColumnMode.ProjectorMode = IomOpticsRCW.enProjectorMode.enProjectorMode_Imaging;
                    iomColumnMode.ProbeMode = IomOpticsRCW.enProbeMode.enProbeMode_Imaging;
                    // Imaging maps to SEM illumination with no probe submode; NanoProbe below maps
                    // to Probe illumination with the Probe submode. On a Cselm system both become
                    // None.
                    SetIlluminationMode(iomColumnMode, IomOpticsRCW.enIlluminationMode_e.enIlluminationMode_SEM, IomOpticsRCW.enIlluminationProbeSubMode.enIlluminationProbeSubMode_None);
                    break;
                case InstrumentMode.NanoProbe:
                    iomColumnMode.ColumnOperatingMode = IomOpticsRCW.enColumnOperatingMode.enColumnOperatingMode_NanoProbe;
                    iomColumnMode.ProjectorMode = IomOpticsRCW.enProjectorMode.enProjectorMode_Projector;
                    iomColumnMode.ProbeMode = IomOpticsRCW.enProbeMode.enProbeMode_NanoProbe;
                    SetIlluminationMode(iomColumnMode, IomOpticsRCW.enIlluminationMode_e.enIlluminationMode_Probe, IomOpticsRCW.enIlluminationProbeSubMode.enIlluminationProbeSubMode_Probe);
                    break;
                default:
                    throw new OmpException($"Unknown instrument state '{instrumentMode}'.");
            }

            SetColumnMode(iomColumnMode);
        }

        /// <summary>
        /// Standard applies the requested illumination mode and probe submode. Cselm sets all three
        /// fields to None whatever was requested. The free submode is None in both cases. Any other
        /// lens system throws before the caller's SetColumnMode, so nothing is written.
        /// </summary>
        private void SetIlluminationMode(IomOpticsRCW.IColumnMode2 mode, IomOpticsRCW.enIlluminationMode_e illuminationMode, IomOpticsRCW.enIlluminationProbeSubMode illuminationProbeSubMode)
        {
            switch (Configuration.CondenserLensSystem)
            {
                case CondenserLensSystem.Standard:
                    mode.IlluminationMode = illuminationMode;
                    mode.IlluminationProbeSubMode = illuminationProbeSubMode;
                    mode.IlluminationFreeSubMode = IomOpticsRCW.enIlluminationFreeSubMode.enIlluminationFreeSubMode_None;
                    break;
                case CondenserLensSystem.Cselm:
                    mode.IlluminationMode = IomOpticsRCW.enIlluminationMode_e.enIlluminationMode_None;
                    mode.IlluminationProbeSubMode = IomOpticsRCW.enIlluminationProbeSubMode.enIlluminationProbeSubMode_None;
                    mode.IlluminationFreeSubMode = IomOpticsRCW.enIlluminationFreeSubMode.enIlluminationFreeSubMode_None;
                    break;
                default:
                    throw new OmpException($"Unsupported condenser lens system {Configuration.CondenserLensSystem.ToString()}");
            }
        }

        #region Mode

        /// <summary>
        /// Every get asks the column again and every set writes to it; neither keeps a local copy.
        /// </summary>
        protected override InstrumentMode Mode
        {
            get => GetInstrumentMode();
            set => SetInstrumentMode(value);
        }
        #endregion
        #endregion

        #region Storage Information

        protected override IStorageInformation StorageInformation =>
            CacheProperty(GetSupportedStorageInformation, nameof(StorageInformation));
        #endregion

        #region Details

        /// <summary>
        /// SupportedTemVersions holds only Constants.TEM717.
        /// </summary>
        protected override InstrumentDetails Details { get; } = new InstrumentDetails
        {
            Id = "IOM4.V1",
            Description = "IOM4 instrument implementation for TEM 7.17 and later.",
            SupportedTemVersions = new[] { Constants.TEM717 }
        };
        #endregion

        #region Detectors

        /// <summary>
        /// CAP detectors need both the App.config flag for this server version and a version of at
        /// least MinimalVersionForCap. When the flag is on but the version is lower, a message is
        /// logged and the code falls through to the classic Detectors. Both paths receive the same
        /// five factories.
        /// </summary>
        private IDetectors GetDetectors()
        {
            if(PlatformAccess.ConfigHelper.IsCapFeatureEnabledForTemServerVersion(Configuration.TemServerVersion) == true)
            {
                if(Configuration.TemServerVersion >= Constants.MinimalVersionForCap)
                {
                    Log.Developer1.Information("Camera Capabilities is enabled via App.config, returning CapDetectors.");

                    #region CAP Detectors
                    // The camera factory passed here is chosen by the same two conditions, so
                    // CapDetectors always gets a CapCameraDetectorFactory.
                    return new CapDetectors(
                        DisposeStack,
                         PlatformAccess,
                         this,
                         IOMInstrument,
                         GetCameraDetectorFactory(),
                         GetStemDetectorFactory(),
                         GetEdxDetectorFactory(),
                         GetPixelatingDetectorFactory(),
                         GetEelsDetectorFactory());
                    #endregion
                }

                Log.Developer1.Information($"Camera Capabilities is only supported from TEM { Constants.MinimalVersionForCap }.");
            }

            return new Detectors(
                DisposeStack,
                PlatformAccess,
                this,
                IOMInstrument,
                GetCameraDetectorFactory(),
                GetStemDetectorFactory(),
                GetEdxDetectorFactory(),
                GetPixelatingDetectorFactory(),
                GetEelsDetectorFactory());
        }

        /// <summary>
        /// The four providers are built before the choice, so the CAP and classic factories get the
        /// same inputs. The gating repeats GetDetectors so the factory kind matches the detector
        /// collection.
        /// </summary>
        private ICameraDetectorFactory GetCameraDetectorFactory()
        {
            var falconECCameraCreationParameterProvider = new FalconECCameraTypeProviderV2();
            var bioQuantumCameraCreationParameterProvider = new BioQuantumCameraTypeProvider(PlatformAccess.RegistryHelper);
            var flucamAvailabilityProvider = new FlucamAvailabilityProvider(PlatformAccess.ConfigHelper);
            var gladiusAvailabilityProvider = new EfFalconServiceAvailabilityProvider();

            if (PlatformAccess.ConfigHelper.IsCapFeatureEnabledForTemServerVersion(Configuration.TemServerVersion) == true)
            {
                if (Configuration.TemServerVersion >= Constants.MinimalVersionForCap)
                {
                    Log.Developer1.Information("Camera Capabilities is enabled via App.config, returning CapCameraDetectorFactory.");
                    return new CapCameraDetectorFactory(DisposeStack, PlatformAccess, this, falconECCameraCreationParameterProvider, bioQuantumCameraCreationParameterProvider, flucamAvailabilityProvider, gladiusAvailabilityProvider);
                }

                Log.Developer1.Information($"Camera Capabilities is only supported from TEM { Constants.MinimalVersionForCap }.");
            }

            return new CameraDetectorFactory(DisposeStack, PlatformAccess, this, falconECCameraCreationParameterProvider, bioQuantumCameraCreationParameterProvider,
                flucamAvailabilityProvider, gladiusAvailabilityProvider);
        }

        /// <summary>
        /// A new instance on every call, unlike the EDX and EELS factories below.
        /// </summary>
        private IStemDetectorFactory GetStemDetectorFactory()
        {
            return new StemDetectorFactory(DisposeStack, PlatformAccess, this);
        }

        private IPixelatingDetectorFactory GetPixelatingDetectorFactory()
        {
            return new PixelatingDetectorFactory(DisposeStack, PlatformAccess, this);
        }

        private IEdxDetectorFactory GetEdxDetectorFactory()
        {
            // Keyed by the method name through CacheProperty, in the same way as the subsystem
            // properties.
            return CacheProperty(() => new EdxDetectorFactory(DisposeStack, PlatformAccess, this), nameof(GetEdxDetectorFactory));
        }

        private IEelsDetectorFactory GetEelsDetectorFactory()
        {
            return CacheProperty(() => new EelsDetectorFactory(DisposeStack, PlatformAccess, this), nameof(GetEelsDetectorFactory));
        }
        #endregion
    }
}
