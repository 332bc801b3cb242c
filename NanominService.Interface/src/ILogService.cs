using System.ServiceModel;

namespace NanominService.Interface
{
  /// <summary>
  /// Log side of the service: its messages reach the client through <see cref="ILogCallback"/>.
  /// </summary>
  [ServiceContract(CallbackContract = typeof(ILogCallback))]
  public interface ILogService
  {
  }
}
