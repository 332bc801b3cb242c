/*
 * Checks support for, creates from an OMP configuration, exposes and destroys an instrument
 * instance.
 */
using Rendario.Applications.Common.Omp.Interface;

using TemApp.Core.Utilities.Tasks;

namespace TemApp.OneOmp.Interfaces
{
  public interface IInstrumentFactory
  {
    IInstrument Instrument { get; }
    Result IsSupported();
    IInstrument Create(IOmpConfiguration ompConfiguration);
    void Destroy();
  }
}
