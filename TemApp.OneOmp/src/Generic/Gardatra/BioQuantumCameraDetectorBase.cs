/*
 * Provides the shared base for bio quantum camera detectors. The camera type is fixed at
 * construction and is used for every context and task created through IomCameraDetector.
 * Capabilities are exposed as protected virtual members with defaults, several of which throw
 * NotSupportedException. Explicit interface implementations forward IFractionating, ICounting and
 * IBioQuantumCameraDetector members to these protected members, so derived classes change behavior
 * by overriding them. ReviseParameters builds a temporary mode and context, points the revisor at
 * the root storage path and runs it inside COMUtils.Try.
 */
namespace TemApp.OneOmp.Generic.Gardatra
{
    using System;
    using System.Collections.Generic;
    using Rendario.Imaging;
    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Applications.Common.Omp.Interface.Interface;
    using TemApp.Core.Utilities.Extensions;
    using TemApp.OneOmp.Generic.Camera;
    using TemApp.Core.Utilities.Interfaces;
    using ImageFileFormat = Rendario.Applications.Common.Types.ImageFileFormat;
    using Rendario.Applications.Common.Types;
    using TemApp.OneOmp.Extensions;

    public abstract class BioQuantumCameraDetectorBase : CameraDetectorBase<Interfaces.IIomBioQuantumCameraDetector, IBioQuantumAcqParams, IGardatraDirectDetectionCameraContext, IBioQuantumRevisor<IGardatraDirectDetectionCameraContext>>, IBioQuantumCameraDetector
    {
        /// <summary>
        /// Gets the RIPL.
        /// </summary>
        protected RIPL RIPL => CacheProperty(() => new RIPL());

        protected BioQuantumCameraDetectorType BioQuantumCameraDetectorType { get; }
        /// <summary>
        /// Every context, task and interface read uses CameraType rather than the stored property,
        /// so a derived class that overrides it changes all of them.
        /// </summary>
        protected virtual BioQuantumCameraDetectorType CameraType => BioQuantumCameraDetectorType;

        /// <summary>
        /// By default only equidistant fractionation is reported as supported.
        /// </summary>
        protected virtual bool SupportsEquidistantFractionation => true;

        protected virtual bool SupportsVaridistantFractionation => false;

        protected virtual bool SupportsEerFractionation => false;

        /// <summary>
        /// Reading this or FrameTime, directly or through IFractionating, throws unless a derived
        /// class overrides it.
        /// </summary>
        protected virtual int MaximumNumberOfDoseFractions => throw new NotSupportedException();

        protected virtual double FrameTime => throw new NotSupportedException();

        protected virtual int MultiplierForAlignedFractions => 1;

        /// <summary>
        /// Both get and set throw by default, so assigning the location through IFractionating
        /// fails unless a derived class overrides it.
        /// </summary>
        protected virtual string IntermediateImagesStorageLocation
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        /// <summary>
        /// Super-resolution factors and file formats are passed through from the underlying iom
        /// detector.
        /// </summary>
        protected virtual IEnumerable<int> SupportedSuperResolutionFactors => IomCameraDetector.SupportedSuperResolutionFactors;

        protected abstract bool NeedsCountsToElectronsCalibration { get; }

        protected abstract bool IsLinearModeSupported { get; }

        protected virtual IEnumerable<ImageFileFormat> SupportedFileFormats => IomCameraDetector.SupportedFileFormats;

        /// <summary>
        /// Read from the instrument configuration on every access; it is pushed into the revisor
        /// before each revision.
        /// </summary>
        protected virtual string RootStoragePath => Instrument.OmpConfiguration.BioQuantumCameraDetectorRootStoragePath;

        protected virtual string FileNamePrefixForPreviewAcquisitions => "PreviewDoseFraction";

        /// <summary>
        /// Whether asynchronous acquisition is used comes from the platform configuration helper,
        /// read through CacheProperty.
        /// </summary>
        protected override bool SupportsAsyncAcquisition => CacheProperty(() => PlatformAccess.ConfigHelper.DoAsyncAcquisitionsForBioQuantum());

        protected virtual bool SupportsOptimalConversionRange => false;
        /// <summary>
        /// Has no default value; the exception message is built for this property's name.
        /// </summary>
        protected virtual Rendario.Applications.Common.Types.RangeData<double> OptimalConversionRange => throw new NotSupportedException(GetNotSupportedMessage(nameof(OptimalConversionRange)));

        /// <summary>
        /// Initializes a new instance of the <see cref="BioQuantumCameraDetectorBase"/> class.
        /// </summary>
        /// <param name="disposeStack">Provides a mechanism to dispose objects when needed.</param>
        /// <param name="platformAccess">The platform access</param>
        /// <param name="instrument">The instrument.</param>
        /// <param name="iomCameraDetector">The iom specific Gardatra camera detector.</param>
        /// <param name="revisor">The revisor to be used with this detector.</param>
        protected BioQuantumCameraDetectorBase(IDisposeStack disposeStack, Interfaces.IPlatformAccess platformAccess, IInstrument instrument, Interfaces.IIomBioQuantumCameraDetector iomCameraDetector, IBioQuantumRevisor<IGardatraDirectDetectionCameraContext> revisor, BioQuantumCameraDetectorType bioQuantumCameraDetectorType)
            : base(disposeStack, platformAccess, instrument, iomCameraDetector, revisor)
        {
            // The argument is checked by ThrowWhenUnknownOrOutOfRange before it is stored; the
            // property has no setter, so the type cannot change after construction.
            BioQuantumCameraDetectorType = bioQuantumCameraDetectorType.ThrowWhenUnknownOrOutOfRange(nameof(bioQuantumCameraDetectorType));
        }

        /// <inheritdoc/>
        protected override ICameraAcqParams GetDefaultAcqParams()
        {
            // The new parameter object is bound to this detector and to its iom detector.
            return new BioQuantumAcqParams(IomCameraDetector, this);
        }

        /// <inheritdoc/>
        protected override void ReviseParameters(IBioQuantumAcqParams acqParameters)
        {
            // The mode and context exist only for this revision and are disposed by the using
            // declarations when the lambda ends. COMUtils.Try receives CameraDetectorException as
            // the exception type and a message built from the COM error.
            COMUtils.Try(() =>
            {
                using IDisposable<Interfaces.CameraCapabilities.ICapCameraAcquisitionMode> cameraAcquisitionMode = CreateCameraAcquisitionMode(acqParameters.GetCapAcquisitionMode());
                using IDisposable<IGardatraDirectDetectionCameraContext> context = IomCameraDetector.CreateGardatraDirectDetectionCameraContext(cameraAcquisitionMode.Object, CameraType);
                // The root path is set before the revisor runs, so the revisor works against the
                // current configured path.
                Revisor.RootStoragePath = RootStoragePath;
                Revisor.ReviseParameters(acqParameters, context.Object);
            },
            typeof(CameraDetectorException),
            comException => "Error while revising parameters" + $" ({IOM4.ErrorCodes.OverrideCOMMessage(comException, nameof(ReviseParameters))})" + ".");
        }

        /// <inheritdoc />
        protected override IDisposable<ICameraContext> CreateCameraContext(Interfaces.CameraCapabilities.ICapCameraAcquisitionMode cameraAcquisitionMode)
        {
            return IomCameraDetector.CreateGardatraDirectDetectionCameraContext(cameraAcquisitionMode, CameraType);
        }

        /// <summary>
        /// Prepares the camera context using both the tasks' camera acquisition mode and the acquisition parameters.
        /// </summary>
        /// <param name="cameraAcquisitionMode">Camera acquisition mode based upon the task.</param>
        /// <param name="acqParams">Acquisition parameters.</param>
        /// <returns>The prepared camera context.</returns>
        protected override IDisposable<IGardatraDirectDetectionCameraContext> PrepareCameraContext(Interfaces.CameraCapabilities.ICapCameraAcquisitionMode cameraAcquisitionMode, IBioQuantumAcqParams acqParams)
        {
            // The base implementation ignores acqParams and only creates a plain context for the
            // camera type; derived classes add settings on top of it.
            return IomCameraDetector.CreateGardatraDirectDetectionCameraContext(cameraAcquisitionMode, CameraType);
        }

        /// <inheritdoc />
        protected override IDisposable<ICameraTask> CreateCameraTask(Interfaces.CameraCapabilities.ICapCameraAcquisitionMode cameraAcquisitionMode)
        {
            return IomCameraDetector.CreateGardatraDirectDetectionCameraTask(cameraAcquisitionMode, CameraType);
        }

        /// <inheritdoc/>
        protected override bool SupportsOffloading => true;

        /// <inheritdoc />
        protected virtual bool IsFractionatingEnabled(ICameraAcqParams acqParams)
        {
            // When As yields null at either step, or the fraction count is 0 or less, the result
            // is false; 5 equidistant fractions give true.
            var fractionatingParameters = acqParams.As<IFractionatingParams>();
            var equidistantFractionation = fractionatingParameters?.FractionationType.As<IEquidistantFractionation>();
            if (equidistantFractionation is null)
            {
                return false;
            }

            return equidistantFractionation.NumberOfFractions > 0;
        }

        /// <inheritdoc />
        protected virtual void SaveIntermediateImagesDefinition(ISubFrameParams subframeParams)
        {
            // Neither saving the intermediate image definition nor verifying fractions has a
            // default; both throw until a derived class overrides them.
            throw new NotSupportedException();
        }

        protected virtual (SetupVerResult, IVaridistantFractionation) VerifyFractions(ICameraAcqParams acqParams)
        {
            throw new NotSupportedException();
        }

        bool IFractionating.SupportsEquidistantFractionation => SupportsEquidistantFractionation;

        bool IFractionating.SupportsVaridistantFractionation => SupportsVaridistantFractionation;

        bool IFractionating.SupportsEerFractionation => SupportsEerFractionation;

        int IFractionating.MaximumNumberOfDoseFractions => MaximumNumberOfDoseFractions;

        double IFractionating.FrameTime => FrameTime;

        int IFractionating.MultiplierForAlignedFractions => MultiplierForAlignedFractions;
        void IFractionating.SaveIntermediateImagesDefinition(ISubFrameParams subframeParams) => SaveIntermediateImagesDefinition(subframeParams);

        string IFractionating.IntermediateImagesStorageLocation { get => IntermediateImagesStorageLocation; set => IntermediateImagesStorageLocation = value; }

        /// <summary>
        /// The tuple from the protected method is split, so its fractionation goes to the out
        /// parameter and its verification result is returned.
        /// </summary>
        SetupVerResult IFractionating.VerifyFractions(ICameraAcqParams acqParams, out IVaridistantFractionation varidistantFractionation)
        {
            (SetupVerResult result, varidistantFractionation) = VerifyFractions(acqParams);
            return result;
        }

        /// <summary>
        /// These explicit members only forward to the protected properties, so interface callers
        /// see any override.
        /// </summary>
        bool ICounting.IsLinearModeSupported => IsLinearModeSupported;
        IEnumerable<int> IBioQuantumCameraDetector.SupportedSuperResolutionFactors => SupportedSuperResolutionFactors;
        IEnumerable<ImageFileFormat> IBioQuantumCameraDetector.SupportedFileFormats => SupportedFileFormats;
        string IBioQuantumCameraDetector.RootStoragePath => RootStoragePath;
        string IBioQuantumCameraDetector.FileNamePrefixForPreviewAcquisitions => FileNamePrefixForPreviewAcquisitions;
        BioQuantumCameraDetectorType IBioQuantumCameraDetector.CameraType => CameraType;
        bool IBioQuantumCameraDetector.NeedsCountsToElectronsCalibration => NeedsCountsToElectronsCalibration;

        bool ICounting.SupportsOptimalConversionRange => SupportsOptimalConversionRange;
        Rendario.Applications.Common.Types.RangeData<double> ICounting.OptimalConversionRange => OptimalConversionRange;
    }
}
