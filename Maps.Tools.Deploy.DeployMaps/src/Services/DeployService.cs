using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Maps.Tools.Deploy.DeployMaps.Services
{
    /// <summary>
    /// Deploys the microscope configuration files shipped under "Configuration" in the install folder
    /// to the program data configuration folder. One sub-folder per kind of installation ("Common"
    /// always, then one per microscope or role present) holds its files; an existing file is kept,
    /// except SSD configuration files when they are to be replaced.
    /// </summary>
    public class DeployService
    {
        public const string ConfigurationFolderName = "Configuration";

        /// <summary>
        /// Returns the configuration files deployed; on a dry run the files that would be deployed,
        /// with nothing written.
        /// </summary>
        public IList<string> DeployMaps(string installDir, string programDataDataSource, bool temPresent, bool phenomPresent,
            bool isViewer, bool isHydraSource, bool isAttachedHydraSource, bool semPresent, bool replaceSsdConfiguration,
            bool iqmConfigure, bool hasControlServer, bool dryRun)
        {
            var target = programDataDataSource ?? Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Brimerel Scientific Maps", ConfigurationFolderName);
            var profiles = new Dictionary<string, bool>
            {
                { "Common", true },
                { "Tem", temPresent },
                { "Phenom", phenomPresent },
                { "Sem", semPresent },
                { "Viewer", isViewer },
                { "Hydra", isHydraSource },
                { "AttachedHydra", isAttachedHydraSource },
                { "Iqm", iqmConfigure },
                { "ControlServer", hasControlServer }
            };

            DeployLog.Info(typeof(DeployService), (dryRun ? "Dry run: deploying" : "Deploying") + " configuration from " + installDir + " to " + target + ".", "DeployMaps");
            var deployed = new List<string>();
            foreach (var profile in profiles.Where(p => p.Value).Select(p => p.Key))
            {
                var source = Path.Combine(installDir, ConfigurationFolderName, profile);
                if (!Directory.Exists(source))
                {
                    DeployLog.Info(typeof(DeployService), "No " + profile + " configuration in " + source + ".", "DeployMaps");
                    continue;
                }

                foreach (var file in Directory.GetFiles(source).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                {
                    var destination = Path.Combine(target, Path.GetFileName(file));
                    var isSsd = Path.GetFileName(file).StartsWith("Ssd", StringComparison.OrdinalIgnoreCase);
                    if (File.Exists(destination) && !(isSsd && replaceSsdConfiguration))
                    {
                        DeployLog.Info(typeof(DeployService), "Keeping " + destination + ".", "DeployMaps");
                        continue;
                    }

                    DeployLog.Info(typeof(DeployService), (dryRun ? "Would copy " : "Copying ") + file + " to " + destination + ".", "DeployMaps");
                    if (!dryRun)
                    {
                        Directory.CreateDirectory(target);
                        File.Copy(file, destination, true);
                    }

                    deployed.Add(destination);
                }
            }

            return deployed;
        }
    }
}
