/*
 * Checks that a license service started without a licence reports itself invalid and reports no
 * activated option, including for a value cast from 999; the service logs into a fresh temporary
 * folder.
 */
using Maps.Licensing;
using Maps.Licensing.Interfaces;
using Maps.LoggingService;
using Xunit;

namespace Host.Tests
{
    public class LicensingTests
    {
        [Fact]
        public void OptionsRefusedWithoutLicence()
        {
            var folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "maps-lic-" + System.Guid.NewGuid().ToString("N"));
            var service = new LicenseService(new MixedLoggingService(new LoggingTests.FolderLogConfigurator(folder)));

            Assert.False(service.IsValid);
            Assert.False(service.GetLicense(LicenseOptionName.Mineralogy).IsActivated);
            Assert.False(service.GetLicense((LicenseOptionName)999).IsActivated);
        }
    }
}
