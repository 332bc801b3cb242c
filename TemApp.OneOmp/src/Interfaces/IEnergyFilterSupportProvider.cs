/*
 * Answers whether a given energy filter supports a specific energy filter property.
 */
using Rendario.Applications.Common.Omp.Interface;

namespace TemApp.OneOmp.Interfaces
{
  public interface IEnergyFilterSupportProvider
  {
    bool IsPropertySupported(IEnergyFilter energyFilter, EnergyFilterProperty energyFilterProperty);
  }
}
