/*
 * Holds a camera detector's exposure settings and exposes them through explicit
 * ICameraExposureParams members backed by protected properties, which subclasses can reach
 * directly. Construction rejects detectors that report pre-exposure support. The base range
 * methods report a range of 0 to 0.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Generic.Camera
{
    public class CameraExposureParams : ICameraExposureParams
    {
        protected IIomCameraDetector IomCameraDetector { get; }
        protected ExposureMode ExposureMode { get; set; }
        protected double ExposureTime { get; set; }
        protected double PreExposureTime { get; set; }
        protected double PreExposurePauseTime { get; set; }

        public CameraExposureParams(IIomCameraDetector iomCameraDetector)
        {
            IomCameraDetector = iomCameraDetector.ThrowWhenNull(nameof(iomCameraDetector));

            // A detector with SupportsPreExposure set fails here with AcquisitionException, so the
            // pre-exposure values below are only stored, never checked against a detector range.
            if (iomCameraDetector.SupportsPreExposure)
            {
                throw new AcquisitionException("PreExposure is currently not supported.");
            }
        }

        #region ICameraExposureParams

        ExposureMode ICameraExposureParams.ExposureMode
        {
            get => ExposureMode;
            set => ExposureMode = value;
        }

        double ICameraExposureParams.ExposureTime
        {
            get => ExposureTime;
            set => ExposureTime = value;
        }

        double ICameraExposureParams.PreExposureTime
        {
            get => PreExposureTime;
            set => PreExposureTime = value;
        }

        double ICameraExposureParams.PreExposurePauseTime
        {
            get => PreExposurePauseTime;
            set => PreExposurePauseTime = value;
        }

        /// <summary>
        /// The out-parameter form unpacks the same RangeData the other overload returns; with the
        /// base implementation both min and max come out as 0.
        /// </summary>
        void ICameraExposureParams.GetPreExposureTimeRange(out double min, out double max)
        {
            var range = GetPreExposureTimeRange();
            min = range.Minimum;
            max = range.Maximum;
        }

        RangeData<double> ICameraExposureParams.GetPreExposureTimeRange()
        {
            return GetPreExposureTimeRange();
        }

        void ICameraExposureParams.GetPreExposurePauseTimeRange(out double min, out double max)
        {
            var range = GetPreExposurePauseTimeRange();
            min = range.Minimum;
            max = range.Maximum;
        }

        RangeData<double> ICameraExposureParams.GetPreExposurePauseTimeRange()
        {
            return new RangeData<double>(0, 0);
        }

        #endregion


        /// <summary>
        /// Virtual hook for subclasses; the base range has minimum and maximum both 0, leaving no
        /// room above zero.
        /// </summary>
        protected virtual RangeData<double> GetPreExposureTimeRange()
        {
            return new RangeData<double>(0, 0);
        }

        protected virtual RangeData<double> GetPreExposurePauseTimeRange()
        {
            return new RangeData<double>(0, 0);
        }
    }
}
