/*
 * Adds CetaF contexts, acquisition-and-preview tasks, preview contexts and a dose fraction limit.
 */
using Rendario.Applications.Common.Omp.Interface.Interface;

using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.Interfaces
{
  public interface IIomCetaFCameraDetector : IIomCameraDetector
  {
    int MaximumNumberOfDoseFractions { get; }

    IDisposable<ICetaFCameraContext> CreateCetaFCameraContext(ICapCameraAcquisitionMode acquisitionMode);

    /// <summary>
    /// Unlike the context factories, this takes the whole disposable acquisition-mode wrapper
    /// rather than the unwrapped mode.
    /// </summary>
    IDisposable<ICameraAcquisitionAndPreviewTask> CreateAcquisitionAndPreviewTask(IDisposable<ICapCameraAcquisitionMode> disposableAcquisitionMode);
    IDisposable<ICameraPreviewContext> CreatePreviewContext(ICapCameraAcquisitionMode acquisitionMode);
  }
}
