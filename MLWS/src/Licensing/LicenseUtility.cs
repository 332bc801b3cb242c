using System;
using System.Linq;
using System.Net.NetworkInformation;

namespace MLWS.Licensing
{
    /// <summary>
    /// Decides internal use from both the network DNS suffix and a machine-level environment
    /// variable.
    /// </summary>
    public static class LicenseUtility
    {
        private static readonly string[] ZENVETODomains = 
            {
                "emea.corp.example",
                "amer.corp.example",
                "apac.corp.example",
                // Some user(s) has the DNS suffix as 'corp.example' instead of above.
                "corp.example",
                "corporate.example",
                "w2k.legacy.example"
            };

        /// <summary>
        /// Both conditions must hold. A matching suffix without ValidLicense="true" returns false.
        /// </summary>
        public static bool IsInternalUser()
        {
            // The environment variable is required as webservice is running under
            // hub as installed machine service.
            return NetworkInterface.GetAllNetworkInterfaces()
                                    .Select(networkInterface => networkInterface.GetIPProperties().DnsSuffix)
                                    .Any(IsZENVETODomain) && Convert.ToBoolean(Environment.GetEnvironmentVariable("ValidLicense", EnvironmentVariableTarget.Machine));
        }

        private static bool IsZENVETODomain(string domain)
        {
            // Interfaces without a suffix are skipped.
            if (string.IsNullOrEmpty(domain))
            {
                return false;
            }
            // The whole suffix must match a listed entry, ignoring case. Subdomains of an entry do
            // not match.
            return ZENVETODomains.Contains(domain, StringComparer.InvariantCultureIgnoreCase);
        }
    }
}
