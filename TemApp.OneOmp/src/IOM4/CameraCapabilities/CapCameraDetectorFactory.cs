/*
 * Builds camera detectors on the capabilities acquisition interface only when three things hold:
 * the matching feature switch is on, the device reports camera-capabilities support, and the TEM
 * server version is high enough. Otherwise each override falls back to the base factory.
 * CreateDetector is the entry point. A device that exposes IAcquisitionFactory but not
 * ICameraDetector2, or whose commercial name is Ceta Aton or DragonFly3, goes through
 * CreateCapabilitiesCamera. That method checks the hidden-camera list and the detector cache
 * before it builds and caches a new detector. The constructor may overwrite the static DragonFly3
 * commercial name, so it has to run before any detection compares against that name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using Log = Rendario.Applications.Common.Logging.Log;


namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
    using ICeta = IomAcquisitionCameraRCW.ICeta;
    using IFalconEC = IomAcquisitionCameraRCW.IFalconEC;
    using IGardatraDirectDetectionCamera = IomAcquisitionCameraRCW.IGardatraDirectDetectionCamera;
    using IAcquisitionFactory = Iom4AcquisitionRCW.IAcquisitionFactory;
    using IDeviceIdentification = Iom4AcquisitionRCW.IDeviceIdentification;
    using IDeviceInformation = Iom4AcquisitionRCW.IDeviceInformation;
    using IDeviceInformation2 = Iom4AcquisitionRCW.IDeviceInformation2;
    using IInstrument = Rendario.Applications.Common.Omp.Interface.IInstrument;
    using ICameraDetector = Rendario.Applications.Common.Omp.Interface.ICameraDetector;
    using IDetector = Rendario.Applications.Common.Omp.Interface.IDetector;
    using ICameraDetectorFactory = Rendario.Applications.Common.Omp.Interface.Interface.ICameraDetectorFactory;
    using IDetectorFactory = Rendario.Applications.Common.Omp.Interface.Interface.IDetectorFactory<Rendario.Applications.Common.Omp.Interface.ICameraDetector>;
    using IFlucamAvailabilityProvider = Rendario.Applications.Common.Omp.Interface.IFlucamAvailabilityProvider;
    using IEfFalconServiceAvailabilityProvider = Rendario.Applications.Common.Omp.Interface.IEfFalconServiceAvailabilityProvider;
    using FalconECCameraDetectorType = Rendario.Applications.Common.Omp.Interface.FalconEcCameraDetectorType;
    using BioQuantumCameraDetectorType = Rendario.Applications.Common.Omp.Interface.BioQuantumCameraDetectorType;
    using ICetaFCameraDetector = Rendario.Applications.Common.Omp.Interface.Interface.ICetaFCameraDetector;
    using ICameraTypeProvider = ICameraTypeProvider<Rendario.Applications.Common.Omp.Interface.FalconEcCameraDetectorType>;
    using IBioQuantumCameraTypeProvider = ICameraTypeProvider<Rendario.Applications.Common.Omp.Interface.BioQuantumCameraDetectorType>;
    using CetaFCameraDetector = Generic.Ceta.CetaFCameraDetector;

    public class CapCameraDetectorFactory : CameraDetectorFactory
    {
        public CapCameraDetectorFactory(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, ICameraTypeProvider falconECCameraTypeProvider, IBioQuantumCameraTypeProvider bioQuantumCameraTypeProvider, IFlucamAvailabilityProvider flucamAvailabilityProvider, IEfFalconServiceAvailabilityProvider efFalconServiceAvailabilityProvider)
            : base(disposeStack, platformAccess, instrument, falconECCameraTypeProvider, bioQuantumCameraTypeProvider, flucamAvailabilityProvider, efFalconServiceAvailabilityProvider)
        {
            // Runs during construction so that the DragonFly3 name used by CreateDetector and
            // CreateConcreteCameraDetector already reflects the app setting; the name lives on
            // Constants, so the change is seen by every user of that constant.
            OverrideDragonFly3CommercialNameFromAppSettings();
        }

        protected override IIomCetaCameraDetector CreateIomCetaCameraDetector(ICeta iomCameraDetector)
        {
            // All three conditions must hold: the Ceta feature switch, capability support reported
            // by the device, and a TEM server at least MinimalVersionForCapContinuousAcquisition;
            // if any one fails, the base implementation builds the detector.
            if (TemApp.OneOmp.Extensions.CameraCapabilitiesExtensions.IsCapCetaFeatureEnabled(PlatformAccess.ConfigHelper)
                && iomCameraDetector.SupportsCameraCapabilities()
                && Instrument.Configuration.TemServerVersion >= Constants.MinimalVersionForCapContinuousAcquisition)
            {
                // The capabilities detector gets the device viewed as IAcquisitionFactory instead
                // of the ICeta interface it was passed as.
                return new Ceta.IomCetaCapCameraDetector(this.DisposeStack, PlatformAccess, Instrument, iomCameraDetector.As<IAcquisitionFactory>());
            }
            return base.CreateIomCetaCameraDetector(iomCameraDetector);
        }

        protected override IIomCameraDetector CreateIomCameraDetector(IomAcquisitionCameraRCW.ICameraDetector2 iomCameraDetector)
        {
            // Only devices whose name contains the OneView constant, ignoring case, are considered
            // here; any other camera goes to the base even if it supports capabilities.
            if (iomCameraDetector.Name.ContainsIgnoreCase(Constants.OneView)
                && TemApp.OneOmp.Extensions.CameraCapabilitiesExtensions.IsCapOneViewFeatureEnabled(PlatformAccess.ConfigHelper)
                && iomCameraDetector.SupportsCameraCapabilities())
            {
                return new IomCapCameraDetector(this.DisposeStack, PlatformAccess, Instrument, iomCameraDetector.As<IAcquisitionFactory>());
            }
            return base.CreateIomCameraDetector(iomCameraDetector);
        }

        /// <summary>
        /// Builds the capabilities CetaF detector with no checks of its own; in this class it is
        /// reached through CreateCetaFCameraDetector from
        /// CreateConcreteCameraDetector(ICameraDetector2), which has already checked the Ceta
        /// feature switch and capability support.
        /// </summary>
        protected virtual IIomCetaFCameraDetector CreateIomCetaFCameraDetector(ICeta iomCameraDetector)
        {
            return new Ceta.IomCetaFCapCameraDetector(this.DisposeStack, PlatformAccess, Instrument, iomCameraDetector.As<IAcquisitionFactory>());
        }

        protected override IIomFalconECCameraDetector CreateIomFalconECCameraDetector(IFalconEC iomCameraDetector)
        {
            if (TemApp.OneOmp.Extensions.CameraCapabilitiesExtensions.IsCapFalconFeatureEnabled(PlatformAccess.ConfigHelper)
                && iomCameraDetector.SupportsCameraCapabilities())
            {
                // The feature switch and capability checks can pass while the server is too old;
                // in that case the method logs and falls back to the base instead of failing.
                if (Instrument.Configuration.TemServerVersion >= Constants.MinimalVersionForCapVaridistant)
                {
                    return new Falcon.IomFalconECCapCameraDetector(this.DisposeStack, PlatformAccess, Instrument, iomCameraDetector.As<IAcquisitionFactory>());
                }

                Log.Developer1.Information($"Falcon camera via capabilities is not supported in TEM {Instrument.Configuration.TemServerVersion}, will fallback to classic IOM implementation.");
            }
            return base.CreateIomFalconECCameraDetector(iomCameraDetector);
        }

        protected override IIomBioQuantumCameraDetector CreateIomBioQuantumCameraDetector(IGardatraDirectDetectionCamera iomCameraDetector)
        {
            if (TemApp.OneOmp.Extensions.CameraCapabilitiesExtensions.IsCapBioQuantumFeatureEnabled(PlatformAccess.ConfigHelper)
                && iomCameraDetector.SupportsCameraCapabilities())
            {
                return new Gardatra.IomBioQuantumCapCameraDetector(this.DisposeStack, PlatformAccess, Instrument, iomCameraDetector.As<IAcquisitionFactory>());
            }
            return base.CreateIomBioQuantumCameraDetector(iomCameraDetector);
        }

        /// <summary>
        /// Wraps the IOM-level CetaF detector from CreateIomCetaFCameraDetector in the generic
        /// CetaFCameraDetector, together with a new CetaFRevisor.
        /// </summary>
        protected virtual ICetaFCameraDetector CreateCetaFCameraDetector(ICeta iomCeta)
        {
            return new CetaFCameraDetector(this.DisposeStack, PlatformAccess, Instrument, CreateIomCetaFCameraDetector(iomCeta), new Generic.Ceta.CetaFRevisor());
        }

        protected override ICameraDetector CreateDetector(object iomDetector)
        {
            // A device that is not an acquisition factory has no commercial name to read here, so
            // the base handles it entirely.
            if (!(iomDetector is IAcquisitionFactory iomAcquisitionFactory))
            {
                return base.CreateDetector(iomDetector);
            }

            // This is an empty string when the device exposes neither information interface; such
            // a device matches neither name, so only the ICameraDetector2 test below decides its
            // route.
            var commercialName = GetCommercialName(iomAcquisitionFactory);
            // Takes the capabilities route for a device that is not a classic ICameraDetector2, or
            // for a Ceta Aton or DragonFly3 even if it is one; for example, a device that is both
            // ICameraDetector2 and IAcquisitionFactory with any other commercial name goes to the
            // base.
            return !(iomDetector is IomAcquisitionCameraRCW.ICameraDetector2)
                   || commercialName == Constants.CommercialNameCetaAton
                   || commercialName == Constants.CommercialNameDragonFly3
                       ? CreateCapabilitiesCamera(iomAcquisitionFactory, commercialName)
                       : base.CreateDetector(iomDetector);
        }

        /// <summary>
        /// Returns null when the name matches neither rule or its gate fails;
        /// CreateCapabilitiesCamera then marks that camera as hidden.
        /// </summary>
        protected virtual ICameraDetector CreateConcreteCameraDetector(IAcquisitionFactory iomAcquisitionFactory, string commercialName)
        {
            // Ceta Aton requires the "AllowCetaAton" app setting to be explicitly true, with a
            // missing value counting as false, and also a minimum server version.
            if (commercialName == Constants.CommercialNameCetaAton
                && (PlatformAccess.ConfigHelper.GetBoolFromAppSettings("AllowCetaAton") ?? false)
                && Instrument.Configuration.TemServerVersion >= Constants.MinimalVersionForCetaAton)
            {
                var iomCetaCameraDetector = new Ceta.IomCetaCapCameraDetector(DisposeStack, PlatformAccess, Instrument, iomAcquisitionFactory);
                return CreateCetaCameraDetector(iomCetaCameraDetector);
            }

            // DragonFly3 is gated only by server version; no feature switch or app setting is
            // checked.
            if (commercialName == Constants.CommercialNameDragonFly3
                    && this.Instrument.Configuration.TemServerVersion >= Constants.MinimalVersionForDragonFly3)
            {
                var iomFalconECCameraDetector = new Falcon.IomFalconECCapCameraDetector(DisposeStack, PlatformAccess, Instrument, iomAcquisitionFactory);
                return CreateFalconECCameraDetector(iomFalconECCameraDetector);
            }
            return null;
        }

        protected override ICameraDetector CreateConcreteCameraDetector(IomAcquisitionCameraRCW.ICameraDetector2 iomCameraDetector2)
        {
            // Only a Ceta camera with the Ceta feature switch on and capability support takes the
            // path below; every other device goes to the base.
            if (!(iomCameraDetector2 is ICeta iomCeta)
                || !TemApp.OneOmp.Extensions.CameraCapabilitiesExtensions.IsCapCetaFeatureEnabled(PlatformAccess.ConfigHelper)
                || !iomCeta.SupportsCameraCapabilities())
            {
                return base.CreateConcreteCameraDetector(iomCameraDetector2);
            }

            // A regular Ceta detector is built first so that its commercial name can decide
            // whether this is a CetaF.
            var cetaDetector = CreateCetaCameraDetector(iomCeta);
            // A null from the Ceta creation is passed straight on to the caller.
            if (cetaDetector == null)
            {
                return null;
            }

            // Names outside CommercialNamesCetaF keep the regular Ceta detector.
            if (!Constants.CommercialNamesCetaF.Contains(cetaDetector.CommercialName))
            {
                return cetaDetector;
            }

            // For a CetaF, the probe detector is disposed before the CetaF detector is created, so
            // it is not left alive alongside its replacement.
            DisposeCameraDetector(cetaDetector);
            return CreateCetaFCameraDetector(iomCeta);
        }

        /// <summary>
        /// IDeviceInformation is tested first, so a device that implements both interfaces reports
        /// the name from IDeviceInformation.
        /// </summary>
        private static string GetCommercialName(object iomDetector)
        {
            return iomDetector is IDeviceInformation iomInformation ? iomInformation.CommercialName :
                   iomDetector is IDeviceInformation2 iomInformation2 ? iomInformation2.CommercialName :
                   string.Empty;
        }

        private ICameraDetector CreateCapabilitiesCamera(IAcquisitionFactory iomAcquisitionFactory, string commercialName)
        {
            IDeviceIdentification identification = iomAcquisitionFactory.As<IDeviceIdentification>();

            var name = identification.Name;
            // A name already marked hidden returns null at once, so a device that once failed to
            // yield a detector is not tried again.
            if (IsHiddenCamera(name))
            {
                return null;
            }

            // A detector cached earlier under this name is returned, so repeated enumeration gives
            // back the same instance and does not create a new one.
            var detector = GetDetector(name);
            if (detector != null)
            {
                return detector;
            }

            detector = CreateConcreteCameraDetector(iomAcquisitionFactory, commercialName);
            if (detector == null)
            {
                // Recording the name as hidden makes later calls stop at the IsHiddenCamera check
                // above.
                AddHiddenCamera(name);
                return null;
            }

            var iomClassName = GetIomCameraDetectorClassName(detector);
            Log.Developer2.Information($"{nameof(CreateDetector)}, using {detector.GetType()}({iomClassName}) for {name} ({GetPhysicalId(detector)}), which is only available via Capabilities.");
            // Caching the detector lets the next call for this name return at the GetDetector
            // check.
            CacheDetector(detector);
            return detector;
        }

        private void OverrideDragonFly3CommercialNameFromAppSettings()
        {
            const string AppSettingsKey = "DragonFly3CommercialName";
            // A missing or empty setting leaves the current name unchanged; the log line below
            // reports whichever name is in effect.
            var overriddenName = PlatformAccess.ConfigHelper.GetStringFromAppSettings(AppSettingsKey);
            if (!string.IsNullOrEmpty(overriddenName))
            {
                Constants.CommercialNameDragonFly3 = overriddenName;
            }

            Log.Developer1.Information($"Using Commercial name '{Constants.CommercialNameDragonFly3}' to detect Dragonfly3 camera");
        }
    }
}
