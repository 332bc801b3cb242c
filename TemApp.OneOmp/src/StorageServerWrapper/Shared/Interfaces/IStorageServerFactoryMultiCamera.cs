/*
 * Multi-camera variant of the offload factory. Creation takes a camera ID, and it exposes
 * IOffloadApplication2 plus per-camera events and an offload camera.
 */
using Rendario.Acquisition.Storage.Applications.gen;

namespace StorageServerWrapper.Shared.Interfaces
{
  public interface IStorageServerFactoryMultiCamera
  {
    IOffloadApplication2 OffloadApplication { get; }
    _IOffloadCameraEvents_Event OffloadCameraEvents { get; }
    IOffloadCamera OffloadCamera { get; }
    void CreateOffloadApplication(string cameraId);
    void ReleaseOffloadApplication();
  }
}
