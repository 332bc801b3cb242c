/*
 * Log messages that a WCF service pushes back to its client, each tagged with an originator
 * string.
 */
using System.ServiceModel;

namespace NanominService.Interface
{
  [ServiceContract]
  public interface ILogCallback
  {
    /// <summary>
    /// One-way, so the service does not wait for the client to handle the message.
    /// </summary>
    [OperationContract(IsOneWay = true)]
    void OnInfo(string message, string originator);

    [OperationContract(IsOneWay = true)]
    void OnWarn(string message, System.Exception exception, string originator);

    [OperationContract(IsOneWay = true)]
    void OnError(string message, System.Exception exception, string originator);
  }
}
