/*
 * Creates and releases an offload application, exposing it and its COM event interface.
 */
using Rendario.Acquisition.Storage.Applications.gen;

namespace StorageServerWrapper.Shared.Interfaces
{
  public interface IStorageServerFactory
  {
    IOffloadApplication OffloadApplication { get; }
    _IOffloadApplicationEvents_Event OffloadApplicationEvents { get; }
    void CreateOffloadApplication();
    void ReleaseOffloadApplication();
  }
}
