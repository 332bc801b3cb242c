/*
 * Adds Falcon EC fractionation and TIFF LZW support flags, a dose fraction limit and Falcon EC
 * context creation. It also adds acquisition-and-preview tasks and preview contexts.
 */
using Rendario.Applications.Common.Omp.Interface.Interface;

using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.Interfaces
{
  public interface IIomFalconECCameraDetector : IIomCameraDetector
  {
    /// <summary>
    /// There are separate flags for equidistant, varidistant and EER fractionation, alongside an
    /// int cap on dose fractions.
    /// </summary>
    bool SupportsEquidistantFractionation { get; }
    bool SupportsVaridistantFractionation { get; }
    bool SupportsEerFractionation { get; }
    int MaximumNumberOfDoseFractions { get; }
    bool SupportsTiffLzwFileFormat { get; }

    IDisposable<IFalconECContext> CreateFalconECContext(ICapCameraAcquisitionMode acquisitionMode);

    /// <summary>
    /// The task factory takes the disposable acquisition-mode wrapper, while the preview context
    /// takes the unwrapped mode.
    /// </summary>
    IDisposable<ICameraAcquisitionAndPreviewTask> CreateAcquisitionAndPreviewTask(IDisposable<ICapCameraAcquisitionMode> acquisitionMode);
    IDisposable<ICameraPreviewContext> CreatePreviewContext(ICapCameraAcquisitionMode acquisitionMode);
  }
}
