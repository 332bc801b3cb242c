/*
 * Exposes a camera detector factory for test detectors.
 */
using Rendario.Applications.Common.Omp.Interface.Interface;

namespace TemApp.OneOmp.Interfaces
{
  public interface ITestDetectors
  {
    ICameraDetectorFactory CameraDetectorFactory { get; }
  }
}
