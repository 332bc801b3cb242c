/*
 * Reports whether a legacy calibration counts as calibrated: true when A, B, C and D all hold
 * numbers and E is NaN; any other mix gives false.
 */
using Rendario.Applications.SelveLix.BasicTypes;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    public static class SystemLegacyConfigurationExtensions
    {
        public static bool IsCalibrated(this ISystemLegacyConfiguration calibration)
        {
            return
                !double.IsNaN(calibration.A) &&
                !double.IsNaN(calibration.B) &&
                !double.IsNaN(calibration.C) &&
                !double.IsNaN(calibration.D) &&
                double.IsNaN(calibration.E);
        }
    }
}
