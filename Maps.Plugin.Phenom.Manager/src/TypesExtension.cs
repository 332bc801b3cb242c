/*
 * Converts one to one, in both directions, between the plugin's three-level vacuum setting and the
 * microscope library's charge-reduction enum. It also reports whether a detector mode needs Sed.
 */
using Maps.Plugin.Phenom.Manager.Acq_parameters;
using PhenomWorld.Net;
using System;

namespace Maps.Plugin.Phenom.Manager
{
    public static class TypesExtension
    {
        public static VacuumChargeReduction ToVacuumChargeReduction(this Vacuum vacuum)
        {
            switch (vacuum)
            {
                case Vacuum.High: return VacuumChargeReduction.VACUUM_HIGH;
                case Vacuum.Medium: return VacuumChargeReduction.VACUUM_MEDIUM;
                case Vacuum.Low: return VacuumChargeReduction.VACUUM_LOW;
                // Any value outside the three mapped levels throws instead of falling back to a
                // default.
                default: throw new ArgumentException("Unknown vacuum level", nameof(vacuum));
            }
        }

        public static Vacuum ToVacuum(this VacuumChargeReduction vacuumChargeReduction)
        {
            switch (vacuumChargeReduction)
            {
                case VacuumChargeReduction.VACUUM_HIGH: return Vacuum.High;
                case VacuumChargeReduction.VACUUM_MEDIUM: return Vacuum.Medium;
                case VacuumChargeReduction.VACUUM_LOW: return Vacuum.Low;
                // The reverse mapping also throws on values other than the three charge-reduction
                // levels.
                default: throw new ArgumentException("Unknown vacuum charge reduction", nameof(vacuumChargeReduction));
            }
        }

        public static bool RequiresSed(this DetectorMode detectorMode)
        {
            // True for Sed itself and for Mix; every other mode gives false.
            return detectorMode == DetectorMode.Sed || detectorMode == DetectorMode.Mix;
        }
    }
}
