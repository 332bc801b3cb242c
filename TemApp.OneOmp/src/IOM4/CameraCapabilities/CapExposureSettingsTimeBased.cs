/*
 * Wraps IOM4 time-based exposure settings. Exposure time and its supported range are forwarded to
 * the IOM object, and an estimated frame time is derived from the estimated frame rate.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using System;
using TemApp.Core.Utilities.Extensions;
using ExposureSettingsType = TemApp.OneOmp.Interfaces.ExposureSettingsType;
using ICapExposureSettingsTimeBased = TemApp.OneOmp.Interfaces.CameraCapabilities.ICapExposureSettingsTimeBased;
using ICapCameraAcquisitionMode = TemApp.OneOmp.Interfaces.CameraCapabilities.ICapCameraAcquisitionMode;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
    using IExposureSettingsTimeBased = Iom4AcquisitionRCW.IExposureSettingsTimeBased;
    using TemApp.OneOmp.IOM4.Extensions;

    public class CapExposureSettingsTimeBased : CapExposureSettings<IExposureSettingsTimeBased>, ICapExposureSettingsTimeBased
    {
        protected override ExposureSettingsType Type => ExposureSettingsType.TimeBased;

        /// <summary>
        /// The range is converted on every read; unlike the cached properties in the neighbouring
        /// classes, it is not wrapped in CacheProperty.
        /// </summary>
        protected override RangeData<double> SupportedExposureTimeRange => IOMCameraExposureSettings.SupportedExposureTimeRange.ToOmpRangeData();

        protected override double ExposureTime
        {
            get => IOMCameraExposureSettings.ExposureTime;
            set => IOMCameraExposureSettings.ExposureTime = value;
        }

        /// <summary>
        /// The interface member wraps the read in COMUtils.Try with CameraDetectorException as the
        /// given exception type; the protected property below holds the calculation.
        /// </summary>
        double? ICapExposureSettingsTimeBased.EstimatedFrameTime =>
            COMUtils.Try(() => this.EstimatedFrameTime, typeof(CameraDetectorException));

        protected virtual double? EstimatedFrameTime
        {
            get
            {
                var estimatedFrameRate = this.IOMCameraExposureSettings.EstimatedFrameRate;
                // The frame time is the reciprocal of the frame rate, for example a rate of 40
                // gives 1/40 = 0.025; a rate within tolerance of zero yields null instead of a
                // division by zero.
                return estimatedFrameRate.CompareToWithTolerance(0) == 0
                    ? (double?)null
                    : 1 / estimatedFrameRate;
            }
        }

        /// <summary>
        /// releaseExposureSettings defaults to true and is passed through to the base.
        /// </summary>
        public CapExposureSettingsTimeBased(IExposureSettingsTimeBased iomExposureSettingsTimeBased, ICapCameraAcquisitionMode cameraAcquisitionMode, bool releaseExposureSettings = true)
            : base(iomExposureSettingsTimeBased, cameraAcquisitionMode, releaseExposureSettings)
        {
        }
    }
}
