/*
 * Exposure settings for a camera acquisition mode: SupportsExposureSettings tells whether a type
 * is available, CreateExposureSettings builds settings of that type, and
 * CreateCameraExposureSettings builds camera exposure settings without a type argument. Both
 * creators return IDisposable objects that the caller holds.
 */
using System;
using System.Threading.Tasks;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Tasks;
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Omp.Interface.SampleLoading;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Applications.Common.Omp.Interface.VibrationManagement;
using Rendario.Applications.Common.Types;
using Rendario.Imaging;
using Rendario.SharedObjects;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Interfaces.CameraCapabilities
{
    public interface ICapExposureSettingsFactory
    {
        bool SupportsExposureSettings(ExposureSettingsType type);
        /// <summary>
        /// Call SupportsExposureSettings with the same type first, because the interface does not
        /// say whether an unsupported type throws or yields something else.
        /// </summary>
        IDisposable<ICapExposureSettings> CreateExposureSettings(ICapCameraAcquisitionMode cameraAcquisitionMode, ExposureSettingsType type);
        IDisposable<ICameraExposureSettings> CreateCameraExposureSettings(ICapCameraAcquisitionMode cameraAcquisitionMode);
    }
}
