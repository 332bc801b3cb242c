/*
 * Adapts a Flucam COM detector to IIomFlucamCameraDetector. The gain range is read from the
 * detector and converted to RangeData. Contexts and HDR exposure settings are made by invoking the
 * COM factory methods through PlatformAccess.COMDispatcher and wrapping each result in a managed
 * object returned as a disposable. Each interface member takes an acquisition mode it ignores and
 * runs its protected virtual counterpart inside COMUtils.Try with FluCamException.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Types;
using TemApp.Core.Utilities;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.IOM4.Camera;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using System;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Dispose;

using IomAcquisitionCameraRCW;
using TemApp.Core.Utilities.Interfaces;
using ICameraExposureSettings = Rendario.Applications.Common.Omp.Interface.Interface.ICameraExposureSettings;

namespace TemApp.OneOmp.IOM4.Flucam
{
    public class IomFlucamCameraDetector : IomCameraDetector<IFlucam>, IIomFlucamCameraDetector
    {
        /// <summary>
        /// Queried from the detector and converted on every access; nothing is cached.
        /// </summary>
        protected virtual RangeData<double> GainRange => IOMCameraDetector.GetGainRange().ToRangeData();

        public IomFlucamCameraDetector(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IFlucam iomCameraDetector)
            : base(disposeStack, platformAccess, instrument, iomCameraDetector, false)
        {
        }

        protected virtual IDisposable<IFlucamCameraContext> CreateFlucamCameraContext()
        {
            // The COM factory call is marshalled through COMDispatcher.Invoke, which hands back
            // the created context.
            var flucamContext = PlatformAccess.COMDispatcher.Invoke(() => IOMCameraDetector.CreateFlucamContext());
            // The context receives this detector so it can later call back into
            // CreateHDRCameraExposureSettings; releaseTask keeps its default of true.
            return new FlucamCameraContext(PlatformAccess, this, flucamContext).ToDisposable();
        }

        protected virtual IDisposable<ICameraExposureSettings> CreateHDRCameraExposureSettings()
        {
            var iomHDRExposureSettings = PlatformAccess.COMDispatcher.Invoke(() => IOMCameraDetector.CreateHDRExposureSettings());
            return new CameraHDRExposureSettings(iomHDRExposureSettings).ToDisposable();
        }

        #region Interface implementations

        RangeData<double> IIomFlucamCameraDetector.GainRange => COMUtils.Try(() => GainRange, typeof(FluCamException));

        /// <summary>
        /// The acquisition-mode argument is discarded; FlucamCameraContext passes
        /// NotCapAvailableCameraAcquisitionMode.Instance here.
        /// </summary>
        IDisposable<IFlucamCameraContext> IIomFlucamCameraDetector.CreateFlucamCameraContext(
            ICapCameraAcquisitionMode _) => COMUtils.Try(CreateFlucamCameraContext, typeof(FluCamException));

        IDisposable<ICameraExposureSettings> IIomFlucamCameraDetector.CreateHDRCameraExposureSettings(
            ICapCameraAcquisitionMode _) => COMUtils.Try(CreateHDRCameraExposureSettings, typeof(FluCamException));

        #endregion Interface implementations
    }
}
