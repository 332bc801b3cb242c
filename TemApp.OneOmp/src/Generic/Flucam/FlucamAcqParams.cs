/*
 * Exposes Flucam acquisition settings through IFlucamAcqParams, implemented explicitly so the
 * values are reachable only through the interface. Exposure time and binning are forwarded to the
 * base class's Exposure and Readout objects. Gain, the dual-exposure flag, the second exposure
 * time, the dual-exposure correction and the correction mode are held in protected virtual
 * properties of this class.
 */
namespace TemApp.OneOmp.Generic.Flucam
{
    using Rendario.Applications.Common.Omp.Interface;

    using TemApp.OneOmp.Generic.Camera;
    using TemApp.OneOmp.Interfaces;

    public class FlucamAcqParams : CameraAcqParams<IIomFlucamCameraDetector, IFluCamCameraDetector>, IFlucamAcqParams
    {
        protected virtual double Gain { get; set; }

        protected virtual bool DualExposure { get; set; }

        protected virtual double ExposureTime2Nd { get; set; }

        protected virtual double DualExposureCorrection { get; set; }

        protected virtual FlucamCorrectionMode CorrectionMode { get; set; }

        public FlucamAcqParams(IIomFlucamCameraDetector iomCameraDetector, IFluCamCameraDetector cameraDetector)
            : base(iomCameraDetector, cameraDetector)
        {
        }

        #region Implementation of IFlucamAcqParams

        /// <summary>
        /// The detector returned here is the base class's CameraDetector property, typed as
        /// IFluCamDetector.
        /// </summary>
        IFluCamDetector IFlucamAcqParams.FluCamDetector => this.CameraDetector;

        double IFlucamAcqParams.ExposureTime
        {
            get => this.Exposure.ExposureTime;
            // Writes go straight to the base class's Exposure object, so this class keeps no value
            // of its own for exposure time.
            set => this.Exposure.ExposureTime = value;
        }

        double IFlucamAcqParams.Gain
        {
            get => this.Gain;
            set => this.Gain = value;
        }

        bool IFlucamAcqParams.DualExposure
        {
            get => this.DualExposure;
            set => this.DualExposure = value;
        }

        double IFlucamAcqParams.ExposureTime2nd
        {
            get => this.ExposureTime2Nd;
            set => this.ExposureTime2Nd = value;
        }

        double IFlucamAcqParams.DualExposureCorrection
        {
            get => this.DualExposureCorrection;
            set => this.DualExposureCorrection = value;
        }

        FlucamCorrectionMode IFlucamAcqParams.CorrectionMode
        {
            get => this.CorrectionMode;
            set => this.CorrectionMode = value;
        }

        IResolution IFlucamAcqParams.Binning
        {
            // Binning lives on the base Readout object, in the same way that exposure time lives
            // on Exposure.
            get => this.Readout.Binning;
            set => this.Readout.Binning = value;
        }

        #endregion
    }
}
