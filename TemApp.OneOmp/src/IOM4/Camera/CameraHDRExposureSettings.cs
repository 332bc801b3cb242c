/*
 * Wraps IOM HDR camera exposure settings. ExposureTime is passed straight through to the IOM
 * object on every read and write.
 */
using System;
using Rendario.Applications.Common.Types;
using IomAcquisitionCameraRCW;
using TemApp.OneOmp.Base;

namespace TemApp.OneOmp.IOM4.Camera
{
    public class CameraHDRExposureSettings : CameraExposureSettingsBase<ICameraHDRExposureSettings>
    {
        public CameraHDRExposureSettings(ICameraHDRExposureSettings iomCameraExposureSettings, bool releaseExposureSettings = true)
            : base(iomCameraExposureSettings, releaseExposureSettings)
        {
        }


        protected override double ExposureTime { get => IOMCameraExposureSettings.ExposureTime; set => IOMCameraExposureSettings.ExposureTime = value; }
        /// <summary>
        /// Always throws NotSupportedException, so code that is generic over exposure settings must
        /// not query the range here.
        /// </summary>
        protected override RangeData<double> SupportedExposureTimeRange => throw new NotSupportedException(Constants.OnlySupportedByCapCameras);
    }
}
