/*
 * Adds a one-way notice that the Meltetra database changed to the inherited log callbacks.
 */
using System.ServiceModel;

namespace NanominService.Interface
{
  public interface INanominServiceCallback : ILogCallback
  {
    [OperationContract(IsOneWay = true)]
    void OnMeltetraDatabaseChange();
  }
}
