/*
 * Creates a licensing service through the COM adapter and enables one feature on it by its key
 * string.
 */
using BraroTec.Microanalysis.gen;

namespace ChemiSemSal.Services
{
    internal static class AdvancedChemiSemLicense
    {
        public static void Enable()
        {
            var licenseService = ComAdapters.ComClasses.Create<ILicensingService>(typeof(LicensingServiceClass));
            licenseService.EnableFeature("FEATURE_KEY_PLACEHOLDER");
        }
    }
}
