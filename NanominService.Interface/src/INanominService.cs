/*
 * Duplex WCF contract for a Nanomin client: a session is required, and within that session the
 * service calls the client back through INanominServiceCallback.
 */
using System;
using System.IO;
using System.ServiceModel;

namespace NanominService.Interface
{
  [ServiceContract(SessionMode = SessionMode.Required, CallbackContract = typeof(INanominServiceCallback))]
  public interface INanominService : ILogService, IDisposable
  {
    [OperationContract]
    void Initialize(Version clientVersion);

    [OperationContract]
    bool GetIsNanominInstalled();

    [OperationContract]
    void StartNanominProcess(string args);

    [OperationContract]
    Stream GetMeltetraDb();

    [OperationContract]
    string GetMeltetraDbHash();
  }
}
