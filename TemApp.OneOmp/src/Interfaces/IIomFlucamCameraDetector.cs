/*
 * Adds a Flucam context factory, a gain range and high dynamic range exposure settings creation.
 */
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Types;

using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.Interfaces
{
  public interface IIomFlucamCameraDetector : IIomCameraDetector
  {
    IDisposable<IFlucamCameraContext> CreateFlucamCameraContext(ICapCameraAcquisitionMode acquisitionMode);
    RangeData<double> GainRange { get; }

    /// <summary>
    /// Provides high dynamic range exposure settings alongside the inherited
    /// CreateCameraExposureSettings, for the same acquisition mode.
    /// </summary>
    IDisposable<ICameraExposureSettings> CreateHDRCameraExposureSettings(ICapCameraAcquisitionMode acquisitionMode);
  }
}
