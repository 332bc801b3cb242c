/*
 * Drives a FluCam camera for single-shot and continuous acquisition. The constructor creates a
 * FlucamContinuousAcquisition and registers it on the dispose stack, and the detector's exposure
 * time and gain read and write that acquisition's camera context. A single acquisition holds a
 * FluCam handle while a fresh context is created and revised by the revisor. The model type, and
 * with it the sensitivity table, depends on whether the underlying detector reports any supported
 * correction modes.
 */
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.Generic.Camera;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using IContinuousAcquisition = Rendario.Applications.Common.Omp.Interface.IContinuousAcquisition;

namespace TemApp.OneOmp.Generic.Flucam
{
    public class FlucamCameraDetector :
        ContinuousAcquisitionCameraDetector<IIomFlucamCameraDetector, IFlucamAcqParams, IFlucamCameraContext>, IFluCamCameraDetector
    {
        /// <summary>
        /// An empty correction-mode array makes the camera count as the plain FluCam model.
        /// </summary>
        private bool HasSupportedCorrections => IomCameraDetector.SupportedCorrectionModes.Length > 0;
        private FlucamContinuousAcquisition FlucamContinuousAcquisition { get; }
        private IFlucamCameraContext Context => FlucamContinuousAcquisition.Context;

        protected virtual double ExposureTime { get => Context.ExposureTime; set => Context.ExposureTime = value; }
        protected virtual double ExposureTimeMin => Context.ExposureTimeRange.Minimum;
        protected virtual double ExposureTimeMax => Context.ExposureTimeRange.Maximum;
        protected virtual double Gain { get => Context.Gain; set => Context.Gain = value; }
        /// <summary>
        /// Gain limits come from the underlying detector, while the exposure limits above come from
        /// the live context.
        /// </summary>
        protected virtual double GainMin => IomCameraDetector.GainRange.Minimum;
        protected virtual double GainMax => IomCameraDetector.GainRange.Maximum;

        protected virtual IEnumerable<IFluCamSettings> SensitivityTable => FluCamType.ToSensitivityTable();


        protected virtual FluCamModelType FluCamType => HasSupportedCorrections
            ? FluCamModelType.FluCamPPU
            : FluCamModelType.FluCam;

        protected override IContinuousAcquisition ContinuousAcquisition => FlucamContinuousAcquisition;

        public FlucamCameraDetector(
            IDisposeStack disposeStack,
            IPlatformAccess platformAccess,
            IInstrument instrument,
            IIomFlucamCameraDetector iomCameraDetector,
            IRevisor<IFlucamAcqParams, IFlucamCameraContext> revisor) :

            base(disposeStack, platformAccess, instrument, iomCameraDetector, revisor)
        {
            // Pushing onto DisposeStack hands disposal of the continuous acquisition to the stack;
            // it receives this detector as its internal camera detector.
            FlucamContinuousAcquisition = DisposeStack.Push(new FlucamContinuousAcquisition(DisposeStack, this));
        }

        protected override RawImageResult AcquireImage(IFlucamAcqParams acqParams)
        {
            // The handle is held for the whole method, and using declarations dispose in reverse
            // order, so the context and acquisition mode are released before the handle.
            using var _ = new FlucamHandle();

            using var cameraAcquisitionMode = CreateCameraAcquisitionMode(acqParams
                .GetCapAcquisitionMode());

            using var cameraContext = PrepareCameraContext(cameraAcquisitionMode.Object , acqParams);
            return AcquireImage(cameraAcquisitionMode.Object, cameraContext.Object);
        }

        protected override IDisposable<ICameraContext> CreateCameraContext(
            ICapCameraAcquisitionMode cameraAcquisitionMode) =>
            IomCameraDetector.CreateFlucamCameraContext(cameraAcquisitionMode);

        protected override IDisposable<IFlucamCameraContext> PrepareCameraContext(
            ICapCameraAcquisitionMode cameraAcquisitionMode,
            IFlucamAcqParams acqParams)
        {
            // Creates the context directly and not through CreateCameraContext; the revisor fills
            // it for a single, non-continuous acquisition, and the caller disposes the returned
            // wrapper.
            var cameraContext = IomCameraDetector.CreateFlucamCameraContext(cameraAcquisitionMode);
            Revisor.SetParametersAndReviseContextForSingleAcquisition(acqParams, cameraContext.Object);
            return cameraContext;
        }

    /// <summary>
    /// Casts the result of GetDefaultAcqParams; an override returning a type that does not
    /// implement IFlucamAcqParams would make this throw InvalidCastException.
    /// </summary>
    protected virtual IFlucamAcqParams GetDefaultFluCamAcqParams() => (IFlucamAcqParams)GetDefaultAcqParams();

        protected override ICameraAcqParams GetDefaultAcqParams() =>
            new FlucamAcqParams(IomCameraDetector, this);

        #region explicit implementations
        double IFluCamDetector.ExposureTime
        {
            get => ExposureTime;
            set => ExposureTime = value;
        }

        double IFluCamDetector.ExposureTimeMin => ExposureTimeMin;
        double IFluCamDetector.ExposureTimeMax => ExposureTimeMax;

        double IFluCamDetector.Gain
        {
            get => Gain;
            set => Gain = value;
        }

        double IFluCamDetector.GainMin => GainMin;
        double IFluCamDetector.GainMax => GainMax;

        /// <summary>
        /// Builds a new array on every read.
        /// </summary>
        IFluCamSettings[] IFluCamDetector.SensitivityTable => SensitivityTable.ToArray();

        FluCamModelType IFluCamDetector.FluCamType => FluCamType;

        IFlucamAcqParams IFluCamDetector.GetDefaultFluCamAcqParams() => GetDefaultFluCamAcqParams();
        #endregion
    }
}
