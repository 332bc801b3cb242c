/*
 * Reads a value from the 64-bit view of HKEY_LOCAL_MACHINE and returns null when the key or the
 * value is absent. The key is opened read-only and disposed after reading.
 */
using Microsoft.Win32;

namespace ChemiSemSal.Utilities
{
    internal static class RegistryHelper
    {
        public static object TryGetRegistryValue(string keyName, string valueName)
        {
            using (var key = TryGetRegistryKey(keyName))
            {
                return key?.GetValue(valueName);
            }
        }

        private static RegistryKey TryGetRegistryKey(string keyName)
        {
            using (var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                return baseKey.OpenSubKey(keyName);
            }
        }
    }
}
