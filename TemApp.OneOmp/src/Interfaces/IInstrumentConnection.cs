/*
 * Connects to and disconnects from an instrument, exposing its details. Connect reports a Result.
 */
using TemApp.Core.Utilities.Tasks;

namespace TemApp.OneOmp.Interfaces
{
  public interface IInstrumentConnection
  {
    InstrumentDetails Details { get; }

    Result Connect();
    void Disconnect();
  }

}
