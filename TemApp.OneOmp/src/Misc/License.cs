/*
 * Reports whether the service mode license feature is valid by logging in to the dongle, checking
 * the feature and logging out; a failed login is logged and reported as absent. The service check
 * returns the same answer as the factory check.
 */
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Licensing.TEM;

// ReSharper disable CheckNamespace

namespace TemApp.OneOmp.Misc
{
    public sealed class License : IDongle
    {
        private static readonly LogMessage _log = new LogMessage(Constants.LogOriginator, typeof(License));

        public bool IsFactoryDonglePresent()
        {
            var temFeature = new LicensedFeatureNet(FeatureListTEM.Feature_Applications_Service_mode);
            if (temFeature.LogIn())
            {
                var hasDonglePresent = temFeature.IsFeatureValid();
                temFeature.LogOut();
                return hasDonglePresent;
            }

            _log.Developer2.Information($"Could not login to Dongle for Factory/Service check.");
            return false;
        }

        public bool IsServiceDonglePresent()
        {
            return IsFactoryDonglePresent();
        }
    }
}
