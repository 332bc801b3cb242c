using Win32 = Microsoft.Win32;

namespace Maps.Tools.Deploy.DeployMaps.Helpers
{
    /// <summary>
    /// Reads and removes installer entries under HKEY_LOCAL_MACHINE in the 32- or 64-bit view.
    /// </summary>
    public static class RegistryHelper
    {
        public static bool IsRegistryKeyValueFound(string key, string valueName, Win32.RegistryView registryView, out string value)
        {
            value = null;
            using (var baseKey = Win32.RegistryKey.OpenBaseKey(Win32.RegistryHive.LocalMachine, registryView))
            using (var subKey = baseKey.OpenSubKey(key))
            {
                value = subKey?.GetValue(valueName)?.ToString();
            }

            return value != null;
        }

        public static void DeleteSubKey(string key, Win32.RegistryView registryView)
        {
            using (var baseKey = Win32.RegistryKey.OpenBaseKey(Win32.RegistryHive.LocalMachine, registryView))
            {
                DeployLog.Info(typeof(RegistryHelper), "Deleting registry key " + key + ".", "DeleteSubKey");
                baseKey.DeleteSubKeyTree(key, false);
            }
        }
    }
}
