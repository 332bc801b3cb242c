/*
 * Reads one appSettings key and converts its string to T, falling back to the caller's default
 * when the key is missing, empty or cannot be parsed. Enums go through Enum.Parse and other
 * IConvertible types go through Convert.ChangeType. A FormatException gets one more attempt under
 * en-US formatting, and any other failure logs a warning.
 */
using System;
using System.Configuration;
using System.Globalization;
using Maps.LoggingService;
using Plugin.Cryo.Properties;

namespace Plugin.Cryo.Manager
{
    public static class AppSettingsHelper
    {
        public static T GetFromAppSettingsWithFallback<T>(AppSettingsSection appSettings, string keyName,
            T defaultValue) where T : IConvertible
        {
            var setting = appSettings.Settings[keyName];
            if (setting == null || string.IsNullOrEmpty(setting.Value))
                return defaultValue;

            var settingValue = setting.Value;

            // Seeding result with the default lets every failed path below fall through to the
            // return unchanged.
            var result = defaultValue;

            try
            {
                if (typeof(T).IsEnum)
                {
                    result = (T)Enum.Parse(typeof(T), settingValue);
                }
                else
                {
                    result = (T)Convert.ChangeType(settingValue, typeof(T));
                }
            }
            catch (FormatException)
            {
                // Retries with en-US formatting for values such as "1.5" on a comma-decimal
                // culture; a failure here logs a warning and keeps the default.
                try
                {
                    result = (T)Convert.ChangeType(settingValue, typeof(T), CultureInfo.CreateSpecificCulture("en-US"));
                }
                catch
                {
                    Log.Warning(typeof(AppSettingsHelper), string.Format(Plugin.Cryo.Properties.Resources.AppSettingsHelper_GetFromAppSettingsWithFallback_CouldNotParseValueForKey, settingValue, keyName));
                }
            }
            catch
            {
                // Non-format failures land here and keep the default; for example, int
                // "99999999999" throws OverflowException and an unknown enum name throws
                // ArgumentException.
                Log.Warning(typeof(AppSettingsHelper), string.Format(Plugin.Cryo.Properties.Resources.AppSettingsHelper_GetFromAppSettingsWithFallback_CouldNotParseValueForKey, settingValue, keyName));
            }

            return result;
        }
    }
}
