/*
 * Extends the base IOM camera detector with supported super-resolution factors and file formats.
 * It also adds factories for contexts and tasks that take a specific BioQuantum detector type.
 */
using Rendario.Applications.Common.Types;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;

using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.Interfaces
{
  /// <summary>
  /// Gardatra direct detection detector. Contexts and tasks are created for one specific BioQuantum
  /// detector type.
  /// </summary>
  public interface IIomBioQuantumCameraDetector : IIomCameraDetector
  {
    /// <summary>
    /// Supported factors are given as a plain int array. Callers pick from these values.
    /// </summary>
    int[] SupportedSuperResolutionFactors { get; }
    ImageFileFormat[] SupportedFileFormats { get; }

    /// <summary>
    /// Both factories take the unwrapped acquisition mode plus the detector type, and return
    /// IDisposable wrappers for the caller to dispose.
    /// </summary>
    IDisposable<IGardatraDirectDetectionCameraContext> CreateGardatraDirectDetectionCameraContext(ICapCameraAcquisitionMode acquisitionMode, BioQuantumCameraDetectorType bioQuantumCameraDetectorType);

    IDisposable<ICameraTask> CreateGardatraDirectDetectionCameraTask(ICapCameraAcquisitionMode acquisitionMode, BioQuantumCameraDetectorType bioQuantumCameraDetectorType);
  }
}
