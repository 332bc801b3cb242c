/*
 * Compares two SEM configurations by beam voltage, X-ray detector and SEM type, and each of the
 * three checks is also exposed on its own. IsIdenticalTo settles the same-instance and null cases
 * first, then combines the three comparisons. The voltage check is relative: the tolerance is the
 * target voltage times AllowedBeamVoltageDivergence, for an instance or for two raw numbers.
 */
using Rendario.Applications.SelveLix.BasicTypes.Hardware;
using Welteren.Utils.Common.MathHelpers;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    public static class SemConfigurationExtensions
    {
        /// <summary>
        /// Fraction of the target voltage allowed as difference; at 15 kV the tolerance is 15 ×
        /// 0.0066667 = 0.1 kV, at 30 kV it is 0.2 kV.
        /// </summary>
        public const double AllowedBeamVoltageDivergence = 0.006666666666666667;

        public static bool IsIdenticalTo(this ISemConfiguration configuration, ISemConfiguration otherConfiguration)
        {
            // Also true when both are null.
            if (configuration == otherConfiguration)
            {
                return true;
            }

            if (configuration == null)
            {
                return false;
            }

            if (otherConfiguration == null)
            {
                return false;
            }

            // The tolerance comes from this configuration's voltage, not the other's, so swapping
            // the arguments can change a result that sits at the limit.
            var voltageMatches = configuration.BeamVoltageAlmostEquals(otherConfiguration.BeamVoltageKV);
            var detectorMatches = XrayDetectorEquals(configuration, otherConfiguration.XrayDetector);
            var semTypeMatches = configuration.SemTypeEquals(otherConfiguration.SemType);

            // Non-short-circuit & evaluates all three comparisons; the result is true only when
            // every one matches.
            var configMatches = voltageMatches & semTypeMatches & detectorMatches;

            return configMatches;
        }

        public static bool SemTypeEquals(this ISemConfiguration configuration, string semType)
        {
            // Only the argument passes through DeviceNameMangler.GetSemName; the stored SemType is
            // compared as it is, ignoring case under the invariant culture.
            var semTransName = DeviceNameMangler.GetSemName(semType);
            return string.Compare(configuration.SemType, semTransName,
                System.StringComparison.InvariantCultureIgnoreCase) == 0;
        }

        public static bool XrayDetectorEquals(this ISemConfiguration configuration, string xRayDetector)
        {
            return string.Compare(configuration.XrayDetector, xRayDetector,
                System.StringComparison.InvariantCultureIgnoreCase) == 0;
        }

        public static bool BeamVoltageAlmostEquals(this ISemConfiguration configuration, double otherBeamVoltageKeV)
        {
            var tolerance = configuration.BeamVoltageKV * AllowedBeamVoltageDivergence;

            return DoubleExtensions.AlmostEquals(configuration.BeamVoltageKV, otherBeamVoltageKeV,
                tolerance);
        }

        public static bool BeamVoltageAlmostEquals(double targetVoltage, double otherVoltage)
        {
            var tolerance = targetVoltage * AllowedBeamVoltageDivergence;

            return DoubleExtensions.AlmostEquals(targetVoltage, otherVoltage, tolerance);
        }
    }
}
