using System;
using System.Linq;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Generic.Pillar
{
    /// <summary>
    /// Provides logic to determine whether a primary capability of a given energy filter is supported or not.
    /// </summary>
    public class EnergyFilterSupportProvider : IEnergyFilterSupportProvider
    {
        /// <summary>
        /// Checks if given property of the energy filter is supported.
        /// </summary>
        /// <param name="energyFilter">Energy filter for which we need to check if property is supported.</param>
        /// <param name="energyFilterProperty">Property for which we need to check if it is supported.</param>
        /// <returns>Indicator if property is supported (true) or not (false).</returns>
        protected virtual bool IsPropertySupported(IEnergyFilter energyFilter, EnergyFilterProperty energyFilterProperty)
        {
            // Only the three listed properties are handled; any other value throws
            // ArgumentOutOfRangeException. Subclasses may override this method to cover more.
            switch (energyFilterProperty)
            {
                case EnergyFilterProperty.EnergyFilterMode:
                    // Filter mode counts as supported only when prism mode is among the supported
                    // modes.
                    return energyFilter.SupportedModes.Contains(EnergyFilterMode.PrismMode);
                case EnergyFilterProperty.Slit:
                    return energyFilter.IsSlitAvailable;
                case EnergyFilterProperty.DriftTube:
                    return energyFilter.IsDriftTubeSupported;
                default:
                    throw new ArgumentOutOfRangeException(nameof(energyFilterProperty), energyFilterProperty, null);
            }
        }

        /// <summary>
        /// Checks if given property of the energy filter is supported.
        /// </summary>
        /// <param name="energyFilter">Energy filter for which we need to check if property is supported.</param>
        /// <param name="energyFilterProperty">Property for which we need to check if it is supported.</param>
        /// <returns>Indicator if property is supported (true) or not (false).</returns>
        bool IEnergyFilterSupportProvider.IsPropertySupported(
            IEnergyFilter energyFilter,
            EnergyFilterProperty energyFilterProperty)
        {
            // The explicit interface member forwards to the virtual method, so an override also
            // changes what interface callers get.
            return this.IsPropertySupported(energyFilter, energyFilterProperty);
        }
    }
}
