/*
 * Works out once whether ChemiSem is installed. It reads the active configuration name from the
 * registry, then reads that configuration's expanded proto string, and checks whether one of the
 * underscore-separated tokens of that string equals the ChemiSem token. If either registry value
 * is missing or empty, the result is false and a debug message is logged.
 */
using System;
using System.Linq;
using ChemiSemSal.Services;
using ChemiSemSal.Utilities;

namespace ChemiSemSal.EdsAcquisition
{
    internal static class ChemiSemInstallation
    {
        #region -- Fields --

        private const string ConfigurationsKey = @"SOFTWARE\RENDARIO\SystemControl\configurations";
        private const string ActiveConfigurationValueName = "ActiveConfiguration";
        private const string ProtoStringValueName = "ProtoString Expanded";
        private const string ChemiSemProtoString = "colorsem2";

        #endregion

        #region -- Statics --

        /// <summary>
        /// The value is computed in the static initializer on first use of the class, so registry
        /// changes made later in the process are not seen.
        /// </summary>
        public static bool IsChemiSemInstalled { get; } = GetIsChemiSemInstalled();

        #endregion

        #region -- Utilities --

        private static bool GetIsChemiSemInstalled()
        {
            var activeConfiguration = TryGetActiveConfiguration();
            if (string.IsNullOrEmpty(activeConfiguration))
            {
                LoggingService.Debug("Active configuration was not found in registry.");

                return false;
            }

            var protoString = TryGetProtoString(activeConfiguration);
            if (string.IsNullOrEmpty(protoString))
            {
                LoggingService.Debug("Protostring was not found in registry.");

                return false;
            }

            // The string is split on underscores and each token is lowercased, so the match is
            // exact apart from case. For example, "ABC_ColorSem2_X" yields abc, colorsem2 and x,
            // which gives true, while a token such as "colorsem2x" does not match.
            var tokens = protoString.Split('_').Select(item => item.ToLower()).ToList();

            return tokens.Contains(ChemiSemProtoString);
        }

        private static string TryGetActiveConfiguration()
        {
            // The `as string` cast turns a missing value, or a value that is not a string, into
            // null, which the caller treats as not found.
            return RegistryHelper.TryGetRegistryValue(ConfigurationsKey, ActiveConfigurationValueName) as string;
        }

        private static string TryGetProtoString(string activeConfiguration)
        {
            // Reads from the subkey under the configurations key that is named after the active
            // configuration.
            return RegistryHelper.TryGetRegistryValue($@"SOFTWARE\RENDARIO\SystemControl\configurations\{activeConfiguration}", ProtoStringValueName) as string;
        }

        #endregion
    }
}
