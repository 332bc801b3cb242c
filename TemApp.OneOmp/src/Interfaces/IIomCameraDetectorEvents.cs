/*
 * Events raised when a camera detector's insertion state or camera state changes.
 */
using System;

using Rendario.Applications.Common.Omp.Interface;
using DetectorInsertionState = Rendario.Applications.Common.Omp.Interface.DetectorInsertionState;

namespace TemApp.OneOmp.Interfaces
{
  public interface IIomCameraDetectorEvents
  {
    event Action<DetectorInsertionState> InsertionStateChanged;
    event Action<CameraState> StateChanged;
  }
}
