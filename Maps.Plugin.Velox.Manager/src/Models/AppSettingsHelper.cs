using System;
using System.Configuration;
using System.Globalization;
using Maps.LoggingService;

namespace Maps.Plugin.Velox.Manager.Models
{
    /// <summary>
    /// Helps with retrieving application configuration items
    /// </summary>
    public static class AppSettingsHelper
    {
        /// <summary>
        /// Gets the pair of a given key from the application configuration
        /// or from the default values provided in code if the key was not found
        /// </summary>
        /// <typeparam name="T">The IConvertible type which we want to convert the configured value to</typeparam>
        /// <param name="appSettings">The application settings</param>
        /// <param name="keyName">The name of the key to retrieve</param>
        /// <param name="defaultValue">The value of the key in case it was not specified in the configuration</param>
        /// <returns></returns>
        public static T GetFromAppSettingsWithFallback<T>(AppSettingsSection appSettings,
            string keyName,
            T defaultValue)
            where T : IConvertible
        {
            // A missing key and an empty value both return the default without logging.
            if (appSettings.Settings[keyName] == null)
            {
                return defaultValue;
            }

            if (string.IsNullOrEmpty(appSettings.Settings[keyName].Value))
            {
                return defaultValue;
            }

            var parseString = appSettings.Settings[keyName].Value;
            T resultValue = defaultValue;

            try
            {
                if (typeof (T).IsEnum)
                {
                    // Enum names are case-sensitive here; an unknown name is logged and the
                    // default is kept.
                    resultValue = (T) Enum.Parse(typeof(T), parseString);
                }
                else
                {
                    resultValue = (T)Convert.ChangeType(parseString, typeof(T), CultureInfo.InvariantCulture);
                }
            }
            catch (FormatException)
            {
                // Values are first read with the invariant culture, so "1.5" is read the same under
                // any locale; this retry uses en-US. A failure here is logged and the default kept.
                try
                {
                    resultValue = (T)Convert.ChangeType(parseString, typeof(T), CultureInfo.CreateSpecificCulture("en-US"));
                }
                catch (Exception e)
                {
                    Log.Warning(typeof(AppSettingsHelper), "Could not parse value " + parseString + " for key " + keyName, e);
                }
            }
            catch (Exception e)
            {
                Log.Warning(typeof(AppSettingsHelper), "Could not parse value " + parseString + " for key " + keyName, e);
            }

            return resultValue;
        }
    }
}
