/*
 * Wraps raw acquisition-camera objects in detector objects, choosing the wrapper by which camera
 * interface the object implements. CreateDetector runs the steps in order: type check, hidden-name
 * check, cache lookup, concrete creation, then a Falcon C server-version gate. Only then does it
 * cache the result in the base class. Hidden names are kept as a shared list, and rejected cameras
 * stay rejected for the factory's lifetime. An offloading handler is held in a field: it is pushed
 * onto cached detectors when registered and onto each detector cached later. Disposal goes through
 * the DisposeStack for both a detector and its inner acquisition wrapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Types;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Generic;
using TemApp.OneOmp.Generic.Camera;
using TemApp.OneOmp.Generic.Ceta;
using TemApp.OneOmp.Generic.Falcon;
using TemApp.OneOmp.Generic.Flucam;
using TemApp.OneOmp.Generic.Gardatra;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Camera;
using TemApp.OneOmp.IOM4.Ceta;
using TemApp.OneOmp.IOM4.Falcon;
using TemApp.OneOmp.IOM4.Flucam;
using TemApp.OneOmp.IOM4.Gardatra;

namespace TemApp.OneOmp.IOM4
{
    public class CameraDetectorFactory : DetectorFactoryBase<Rendario.Applications.Common.Omp.Interface.ICameraDetector>,
                                         ICameraDetectorFactory
    {
        /// <summary>
        /// Holds names in upper-invariant form, so hidden-camera checks ignore case; entries are
        /// only ever added, never removed.
        /// </summary>
        private List<string> HiddenCameraNames { get; } = new List<string>();

        public CameraDetectorFactory(IDisposeStack disposeStack,
                                     IPlatformAccess platformAccess,
                                     IInstrument instrument,
                                     ICameraTypeProvider<FalconEcCameraDetectorType> falconECCameraTypeProvider,
                                     ICameraTypeProvider<BioQuantumCameraDetectorType> bioQuantumCameraTypeProvider,
                                     Rendario.Applications.Common.Omp.Interface.IFlucamAvailabilityProvider flucamAvailabilityProvider,
                                     Rendario.Applications.Common.Omp.Interface.IEfFalconServiceAvailabilityProvider efFalconServiceAvailabilityProvider)
            : base(disposeStack, platformAccess, instrument)
        {
            this.FalconECCameraTypeProvider = falconECCameraTypeProvider;
            this.BioQuantumCameraTypeProvider = bioQuantumCameraTypeProvider;
            this.FlucamAvailabilityProvider = flucamAvailabilityProvider;
            this.EFFalconServiceAvailabilityProvider = efFalconServiceAvailabilityProvider;
        }

        private ICameraTypeProvider<FalconEcCameraDetectorType> FalconECCameraTypeProvider { get; }

        private ICameraTypeProvider<BioQuantumCameraDetectorType> BioQuantumCameraTypeProvider { get; }

        private Rendario.Applications.Common.Omp.Interface.IFlucamAvailabilityProvider FlucamAvailabilityProvider { get; }
        private Rendario.Applications.Common.Omp.Interface.IEfFalconServiceAvailabilityProvider EFFalconServiceAvailabilityProvider { get; }

        /// <summary>
        /// Starts as the unavailable-handler instance rather than null, so CacheDetector's null
        /// check passes and offloading-capable detectors get this handler until
        /// RegisterOffloadingHandler replaces it.
        /// </summary>
        protected Rendario.Applications.Common.Omp.Interface.IOffloadingHandler OffloadingHandler { get; private set; } = UnAvailableOffloadingHandler.Instance;

        /// <summary>
        /// These virtual hooks build the inner acquisition-level wrappers, each given this
        /// factory's DisposeStack, PlatformAccess and Instrument; subclasses can override them to
        /// substitute other wrappers.
        /// </summary>
        protected virtual IIomCameraDetector CreateIomCameraDetector(IomAcquisitionCameraRCW.ICameraDetector2 iomCameraDetector) => new IomCameraDetector(DisposeStack, PlatformAccess, Instrument, iomCameraDetector);

        protected virtual IIomCetaCameraDetector CreateIomCetaCameraDetector(IomAcquisitionCameraRCW.ICeta iomCameraDetector) => new IomCetaCameraDetector(DisposeStack, PlatformAccess, Instrument, iomCameraDetector);

        protected virtual IIomFalconECCameraDetector CreateIomFalconECCameraDetector(IomAcquisitionCameraRCW.IFalconEC iomCameraDetector) => new IomFalconECCameraDetector(DisposeStack, PlatformAccess, Instrument, iomCameraDetector);

        protected virtual IIomBioQuantumCameraDetector CreateIomBioQuantumCameraDetector(IomAcquisitionCameraRCW.IGardatraDirectDetectionCamera iomCameraDetector) => new IomBioQuantumCameraDetector(DisposeStack, PlatformAccess, Instrument, iomCameraDetector);

        protected virtual IIomFlucamCameraDetector CreateIomFlucamCameraDetector(IomAcquisitionCameraRCW.IFlucam iomCameraDetector) => new IomFlucamCameraDetector(DisposeStack, PlatformAccess, Instrument, iomCameraDetector);

        /// <summary>
        /// The generic detector gets its inner wrapper from CreateIomCameraDetector plus a new
        /// Revisor.
        /// </summary>
        protected virtual Rendario.Applications.Common.Omp.Interface.ICameraDetector CreateGenericCameraDetector(IomAcquisitionCameraRCW.ICameraDetector2 iomCameraDetector) => new GenericCameraDetector(DisposeStack, PlatformAccess, Instrument, this.CreateIomCameraDetector(iomCameraDetector), new Revisor());

        protected virtual Rendario.Applications.Common.Omp.Interface.ICetaCameraDetector CreateCetaCameraDetector(IomAcquisitionCameraRCW.ICeta iomCeta)
        {
            // A Ceta is skipped only when the EF Falcon service is unavailable and its name equals
            // the provider's CameraName; the null result reaches CreateDetector, which neither
            // caches nor hides it, so a later call tries again.
            if (this.EFFalconServiceAvailabilityProvider.IsAvailable || iomCeta.Name != this.EFFalconServiceAvailabilityProvider.CameraName)
            {
                return this.CreateCetaCameraDetector(this.CreateIomCetaCameraDetector(iomCeta));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Takes an already built inner wrapper, so the raw-object overload and subclasses share
        /// one construction path.
        /// </summary>
        protected virtual Rendario.Applications.Common.Omp.Interface.ICetaCameraDetector CreateCetaCameraDetector(IIomCetaCameraDetector iomCetaCameraDetector) => new CetaCameraDetector(DisposeStack, PlatformAccess, Instrument, iomCetaCameraDetector, new CetaRevisor());

        protected virtual Rendario.Applications.Common.Omp.Interface.IFalconECCameraDetector CreateFalconECCameraDetector(IomAcquisitionCameraRCW.IFalconEC iomFalconEC) => this.CreateFalconECCameraDetector(this.CreateIomFalconECCameraDetector(iomFalconEC));

        /// <summary>
        /// The Falcon EC camera type is asked of FalconECCameraTypeProvider using the inner
        /// wrapper, not the raw acquisition object.
        /// </summary>
        protected virtual Rendario.Applications.Common.Omp.Interface.IFalconECCameraDetector CreateFalconECCameraDetector(IIomFalconECCameraDetector iomFalconECCameraDetector) => new FalconECCameraDetector(DisposeStack, PlatformAccess, Instrument, iomFalconECCameraDetector, new FalconECRevisor(), this.FalconECCameraTypeProvider.Get(iomFalconECCameraDetector));

        protected virtual Rendario.Applications.Common.Omp.Interface.IBioQuantumCameraDetector CreateBioQuantumCameraDetector(IomAcquisitionCameraRCW.IGardatraDirectDetectionCamera iomGardatra)
        {
            // The inner wrapper is built first because both the type provider and the Supports
            // check below inspect it rather than the raw object.
            var iomBioQuantumCameraDetectorWrapper = this.CreateIomBioQuantumCameraDetector(iomGardatra);
            var cameraDetectorType = this.BioQuantumCameraTypeProvider.Get(iomBioQuantumCameraDetectorWrapper);

            Rendario.Applications.Common.Omp.Interface.IBioQuantumCameraDetector retValue;
            // Only the two DMP camera types that also support IGardatraDirectDetectionCamera3 are
            // handled. Any other Gardatra camera throws instead of falling back to a generic
            // detector.
            if (iomBioQuantumCameraDetectorWrapper.Supports<IomAcquisitionCameraRCW.IGardatraDirectDetectionCamera3>().Succeeded &&
                (cameraDetectorType == BioQuantumCameraDetectorType.GenericGardatraDirectDetectionCameraWithDmp ||
                 cameraDetectorType == BioQuantumCameraDetectorType.BioQuantumCameraWithDmp))
                retValue =
                    new BioQuantumCameraDetectorWithDMP(DisposeStack, PlatformAccess, Instrument, iomBioQuantumCameraDetectorWrapper,
                                                   new BioQuantumRevisor(PlatformAccess.ConfigHelper), cameraDetectorType);
            else
                throw new NotSupportedException("Camera should support IOMIGardatraDirectDetectionCamera3");

            // Logs the concrete detector class picked for the resolved camera type.
            Log.Developer1.Information($"Using {retValue.GetType().FullName} for {cameraDetectorType}.");

            return retValue;
        }

        protected virtual Rendario.Applications.Common.Omp.Interface.ICameraDetector CreateOneViewCameraDetector(IomAcquisitionCameraRCW.ICameraDetector2 iomCameraDetector)
        {
            // OneView cameras get a CenteredReadoutRevisor instead of the plain Revisor used by
            // the generic detector.
            return new OneViewCameraDetector(DisposeStack, PlatformAccess, Instrument, this.CreateIomCameraDetector(iomCameraDetector), new CenteredReadoutRevisor());
        }

        protected virtual Rendario.Applications.Common.Omp.Interface.IFluCamDetector CreateFlucamCameraDetector(IomAcquisitionCameraRCW.IFlucam iomFlucam)
        {
            // Returns before any inner wrapper exists when fluorescence-camera support is
            // unavailable, so nothing needs disposing.
            if (!this.FlucamAvailabilityProvider.IsAvailable)
            {
                return null;
            }

            var flucamDetector = this.CreateIomFlucamCameraDetector(iomFlucam);
            // The same inner wrapper is passed both to the detector and to its FlucamRevisor.
            return new FlucamCameraDetector(DisposeStack, PlatformAccess, Instrument, flucamDetector, new FlucamRevisor(flucamDetector));
        }

        protected virtual Rendario.Applications.Common.Omp.Interface.ICameraDetector CreateConcreteCameraDetector(IomAcquisitionCameraRCW.ICameraDetector2 iomCameraDetector2)
        {
            // Cases are tested top to bottom and the first match wins, so an object implementing
            // several of these interfaces is handled by the earliest one, such as FalconEC before
            // Ceta. A null input matches no type pattern and falls to default.
            switch (iomCameraDetector2)
            {
                case IomAcquisitionCameraRCW.IFalconEC falconECCameraDetector:
                    return this.CreateFalconECCameraDetector(falconECCameraDetector);

                case IomAcquisitionCameraRCW.ICeta cetaCameraDetector:
                    return this.CreateCetaCameraDetector(cetaCameraDetector);

                case IomAcquisitionCameraRCW.IGardatraDirectDetectionCamera bioQuantumCameraDetector:
                    return this.CreateBioQuantumCameraDetector(bioQuantumCameraDetector);

                case IomAcquisitionCameraRCW.IFlucam flucam:
                    return this.CreateFlucamCameraDetector(flucam);

                default:
                    // The null check guards the Name access; a name containing Constants.OneView
                    // in any letter case selects the OneView detector, and anything else,
                    // including null, goes to the generic detector.
                    if (iomCameraDetector2 != null && iomCameraDetector2.Name.ContainsIgnoreCase(Constants.OneView))
                    {
                        return this.CreateOneViewCameraDetector(iomCameraDetector2);
                    }
                    else
                    {
                        return this.CreateGenericCameraDetector(iomCameraDetector2);
                    }
            }
        }

        protected override Rendario.Applications.Common.Omp.Interface.ICameraDetector CreateDetector(object iomDetector)
        {
            // Objects that are not ICameraDetector2 are logged and ignored, returning null.
            if (!(iomDetector is IomAcquisitionCameraRCW.ICameraDetector2 iomCameraDetector))
            {
                Log.Developer2.Information($"{nameof(CreateDetector)}, ignored camera: {iomDetector}.");
                return null;
            }

            var name = iomCameraDetector.Name;
            // A hidden name returns null before any wrapper is built.
            if (this.IsHiddenCamera(name))
            {
                return null;
            }

            // A detector already cached under this name is returned unchanged, so repeated
            // discovery does not create a second wrapper.
            var cameraDetector = this.GetDetector(name);
            if (cameraDetector != null)
            {
                return cameraDetector; // Camera detector already registered
            }

            cameraDetector = this.CreateConcreteCameraDetector(iomCameraDetector);
            if (cameraDetector == null)
            {
                return null;
            }

            // A Falcon C on a TEM server older than Constants.TEM717 has its name hidden and the
            // fresh detector disposed, so later calls stop at the hidden check without rebuilding
            // it.
            if (cameraDetector.CommercialName == Constants.CommercialNameFalconC && this.Instrument.Configuration.TemServerVersion < Constants.TEM717)
            {
                AddHiddenCamera(name);
                this.DisposeCameraDetector(cameraDetector);
                return null;
            }

            var iomCameraDetectorClassName = GetIomCameraDetectorClassName(cameraDetector);
            // The class name and physical id are logging details; they come back empty for
            // detectors that expose no inner wrapper.
            Log.Developer2.Information($"{nameof(CreateDetector)}, using {cameraDetector.GetType()}({iomCameraDetectorClassName}) for {name} ({GetPhysicalId(cameraDetector)}).");

            this.CacheDetector(cameraDetector);

            return cameraDetector;
        }

        protected override void DestroyDetector(string name)
        {
            // An unknown name returns without calling the base, so the base removal runs only
            // after a cached detector has been disposed.
            var cameraDetector = this.GetDetector(name);
            if (cameraDetector == null)
            {
                return;
            }

            this.DisposeCameraDetector(cameraDetector);
            base.DestroyDetector(name);
        }

        /// <summary>
        /// Stores the handler for detectors cached later and registers it on every already cached
        /// detector that supports offloading.
        /// </summary>
        protected virtual void RegisterOffloadingHandler(Rendario.Applications.Common.Omp.Interface.IOffloadingHandler offloadingHandler)
        {
            this.OffloadingHandler = offloadingHandler;

            foreach (var cameraDetector in this.Detectors.Where(x => x.SupportsOffloading))
            {
                cameraDetector.Offloading.RegisterOffloadingHandler(offloadingHandler);
            }
        }

        /// <summary>
        /// The outer detector and its inner acquisition wrapper are checked separately, and each is
        /// disposed through the DisposeStack only if it is IDisposable.
        /// </summary>
        protected void DisposeCameraDetector(Rendario.Applications.Common.Omp.Interface.ICameraDetector cameraDetector)
        {
            if (cameraDetector is IDisposable dispose)
            {
                DisposeStack.DisposeItem(dispose);
            }

            if (cameraDetector is IInternalCameraDetector wrapper && wrapper.IomCameraDetector is IDisposable dispose2)
            {
                DisposeStack.DisposeItem(dispose2);
            }
        }

        protected void CacheDetector(Rendario.Applications.Common.Omp.Interface.ICameraDetector cameraDetector)
        {
            // Registers the current handler before the detector enters the cache, so no cached
            // offloading detector is left without one.
            if (cameraDetector.SupportsOffloading && this.OffloadingHandler != null)
            {
                cameraDetector.Offloading.RegisterOffloadingHandler(this.OffloadingHandler);
            }

            this.AddDetector(cameraDetector.Name, cameraDetector);
        }

        protected static string GetIomCameraDetectorClassName(Rendario.Applications.Common.Omp.Interface.ICameraDetector cameraDetector)
        {
            // Returns string.Empty for detectors that are not IInternalCameraDetector.
            var iomDetectorWrapper = cameraDetector as IInternalCameraDetector;
            if (iomDetectorWrapper == null)
            {
                return string.Empty;
            }

            return iomDetectorWrapper.IomCameraDetector.GetType().Name;
        }

        protected static Guid GetPhysicalId(Rendario.Applications.Common.Omp.Interface.ICameraDetector cameraDetector)
        {
            // Returns Guid.Empty for detectors that are not IInternalCameraDetector.
            var iomDetectorWrapper = cameraDetector as IInternalCameraDetector;
            if (iomDetectorWrapper == null)
            {
                return Guid.Empty;
            }

            return iomDetectorWrapper.IomCameraDetector.PhysicalDeviceId;
        }

        /// <summary>
        /// Both checks upper-case the name with the invariant culture, so hiding "falcon" also
        /// hides "FALCON".
        /// </summary>
        protected bool IsHiddenCamera(string cameraName) => HiddenCameraNames.Contains(cameraName.ToUpperInvariant());
        
        protected void AddHiddenCamera(string cameraName) => HiddenCameraNames.Add(cameraName.ToUpperInvariant());
        
        /// <summary>
        /// The explicit interface member forwards to the virtual method, so a subclass override
        /// also applies to calls made through ICameraDetectorFactory.
        /// </summary>
        void ICameraDetectorFactory.RegisterOffloadingHandler(Rendario.Applications.Common.Omp.Interface.IOffloadingHandler offloadingHandler) => this.RegisterOffloadingHandler(offloadingHandler);
    }
}
