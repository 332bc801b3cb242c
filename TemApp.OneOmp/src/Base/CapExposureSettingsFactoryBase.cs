/*
 * Acts as the base for factories that build exposure settings for a camera acquisition mode.
 * Callers can ask SupportsExposureSettings about a type, then create either generic settings of
 * that type or camera exposure settings. Subclasses implement all three as protected abstract
 * methods. Results are returned as IDisposable wrappers of the settings interfaces, and the two
 * create calls run inside Try with CameraDetectorException.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using static TemApp.Core.Utilities.Extensions.COMUtils;

namespace TemApp.OneOmp.Base
{
    public abstract class CapExposureSettingsFactoryBase<TIOMIExposureSettingsFactory> : DisposableObjectBase, ICapExposureSettingsFactory
        where TIOMIExposureSettingsFactory : class
    {
        #region Properties

        protected IPlatformAccess PlatformAccess { get; }

        protected TIOMIExposureSettingsFactory IOMExposureSettingsFactory { get; }

        #endregion

        protected CapExposureSettingsFactoryBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, TIOMIExposureSettingsFactory iomExposureSettingsFactory)
            : base(disposeStack)
        {
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            IOMExposureSettingsFactory = iomExposureSettingsFactory.ThrowWhenNull(nameof(iomExposureSettingsFactory));
        }

        bool ICapExposureSettingsFactory.SupportsExposureSettings(ExposureSettingsType type)
        {
            // Unlike the two create methods, this call is not wrapped in Try, so an exception from
            // the subclass reaches the caller unchanged.
            return SupportsExposureSettings(type);
        }

        IDisposable<ICapExposureSettings> ICapExposureSettingsFactory.CreateExposureSettings(ICapCameraAcquisitionMode cameraAcquisitionMode, ExposureSettingsType type)
        {
            // The acquisition mode and type are captured by the lambda and passed through
            // unchanged. SupportsExposureSettings is not consulted first, so an unsupported type
            // is left to the subclass to handle.
            return Try(() => CreateExposureSettings(cameraAcquisitionMode, type), typeof(CameraDetectorException));
        }

        IDisposable<ICameraExposureSettings> ICapExposureSettingsFactory.CreateCameraExposureSettings(ICapCameraAcquisitionMode cameraAcquisitionMode)
        {
            return Try(() => CreateCameraExposureSettings(cameraAcquisitionMode), typeof(CameraDetectorException));
        }

        protected abstract bool SupportsExposureSettings(ExposureSettingsType type);

        protected abstract IDisposable<ICapExposureSettings> CreateExposureSettings(ICapCameraAcquisitionMode cameraAcquisitionMode, ExposureSettingsType type);

        protected abstract IDisposable<ICameraExposureSettings> CreateCameraExposureSettings(ICapCameraAcquisitionMode cameraAcquisitionMode);
    }
}
