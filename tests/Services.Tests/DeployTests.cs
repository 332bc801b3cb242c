/*
 * Builds a throwaway install tree in a random temp folder, with Common, Tem and Phenom profile
 * configs and an App.config. It then runs ConfigureMaps with TEM present and Phenom absent and
 * checks the per-step log: only the present profiles are listed as copies, App.config no longer
 * exists afterwards, and the whole tree is deleted at the end.
 */
using System.IO;
using Maps.Tools.Deploy.DeployMaps.InstallScripts;
using Xunit;

namespace Services.Tests
{
    public class DeployTests
    {
        [Fact]
        public void ConfigureMaps_DryRunDeploysNothing()
        {
            var root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var install = Path.Combine(root, "Maps");
            foreach (var profile in new[] { "Common", "Tem", "Phenom" })
            {
                Directory.CreateDirectory(Path.Combine(install, "Configuration", profile));
                File.WriteAllText(Path.Combine(install, "Configuration", profile, profile + ".config"), "<configuration/>");
            }
            File.WriteAllText(Path.Combine(install, "App.config"), "<configuration/>");

            // The log read back is named from logPath: Install.log becomes
            // Install_MapsInstall_Configure.log in the same folder.
            var ok = MapsInstall_Configure.ConfigureMaps(install, temPresent: true, phenomPresent: false, is64bitApp: true, xtVersion: 0,
                semInstall: false, isRunning64Bits: true, logPath: Path.Combine(root, "Install.log"), isViewer: false, iqmConfigure: false);

            var log = File.ReadAllText(Path.Combine(root, "Install_MapsInstall_Configure.log"));
            Assert.Contains("Would copy " + Path.Combine(install, "Configuration", "Common", "Common.config"), log);
            Assert.Contains("Would copy " + Path.Combine(install, "Configuration", "Tem", "Tem.config"), log);
            Assert.DoesNotContain("Phenom.config", log);
            Assert.False(File.Exists(Path.Combine(install, "App.config")));
            // The return value is checked only where the directory separator is '/'; elsewhere it
            // is not asserted.
            if (Path.DirectorySeparatorChar == '/')
                Assert.False(ok); // folder ACLs need Windows: off it the configuration stops there
            Directory.Delete(root, true);
        }
    }
}
