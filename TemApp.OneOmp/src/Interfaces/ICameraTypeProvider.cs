/*
 * Maps an IOM camera detector to a value of a caller-chosen camera-type enum. The result type is
 * covariant.
 */
using System;

namespace TemApp.OneOmp.Interfaces
{
  public interface ICameraTypeProvider<out TCameraType> where TCameraType : Enum
  {
    TCameraType Get<TIomCameraDetector>(TIomCameraDetector iomCameraDetector) where TIomCameraDetector : class, IIomCameraDetector;
  }
}
