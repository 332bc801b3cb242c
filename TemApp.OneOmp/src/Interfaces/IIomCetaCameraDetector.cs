/*
 * Adds a Ceta-specific context factory and the supported range for combining sub-frames.
 */
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Types;

using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.Interfaces
{
  public interface IIomCetaCameraDetector : IIomCameraDetector
  {
    /// <summary>
    /// Gives the allowed count of combined sub-frames as an int range.
    /// </summary>
    RangeData<int> SupportedNumberOfCombinedSubFramesRange { get; }

    IDisposable<ICetaCameraContext> CreateCetaCameraContext(ICapCameraAcquisitionMode acquisitionMode);
  }
}
