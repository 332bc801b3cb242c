/*
 * Reads typed values from the appSettings section of the application config and falls back to a
 * caller-supplied default. Each public getter hands its type's TryParse to one generic helper as a
 * TryConvert delegate. That helper looks up the key and parses the text inside a culture scope. It
 * returns the default when the key is missing or empty or the text fails to parse.
 */
using System;
using System.Configuration;
using Welteren.Utils.Common.System;

namespace Welteren.Utils.Common
{
    public static class ConfigurationParameterParser
    {
        /// <summary>
        /// Matches the signature of the built-in TryParse methods, so getters can pass
        /// bool.TryParse, int.TryParse and the like as method groups.
        /// </summary>
        private delegate bool TryConvert<T>(string s, out T convertedValue);

        public static bool GetBool(string key, bool defaultIfMissing = false)
        {
            return GetFromAppConfig<bool>(key, defaultIfMissing, bool.TryParse);
        }

        public static int GetInt(string key, int defaultIfMissing = 0)
        {
            return GetFromAppConfig(key, defaultIfMissing, int.TryParse);
        }

        public static long GetLong(string key, long defaultIfMissing = 0)
        {
            return GetFromAppConfig(key, defaultIfMissing, long.TryParse);
        }

        public static byte GetByte(string key, byte defaultIfMissing = 0)
        {
            return GetFromAppConfig(key, defaultIfMissing, byte.TryParse);
        }

        public static float GetFloat(string key, float defaultIfMissing = 0)
        {
            return GetFromAppConfig(key, defaultIfMissing, float.TryParse);
        }

        public static double GetDouble(string key, double defaultIfMissing = 0)
        {
            return GetFromAppConfig(key, defaultIfMissing, double.TryParse);
        }

        public static string GetString(string key, string defaultIfMissing = null)
        {
            return GetFromAppConfig(key, defaultIfMissing, ConvertString);
        }

        /// <summary>
        /// This converter always succeeds, so any non-empty string setting comes back unchanged.
        /// </summary>
        private static bool ConvertString(string src, out string dest)
        {
            dest = src;
            return true;
        }

        private static T GetFromAppConfig<T>(string key, T defaultIfMissing, TryConvert<T> convertFunc)
        {
            var value = ConfigurationManager.AppSettings[key];

            // An empty value is treated like a missing key, so GetString returns the default
            // rather than an empty string.
            if (!String.IsNullOrEmpty(value))
            {
                // The scope is disposed on every exit, including the early return of a parsed
                // result.
                using (CultureScope.SetInvariantCulture())
                {
                    T result;
                    if (convertFunc(value, out result))
                    {
                        return result;
                    }
                }
            }

            // A value that fails to parse, such as "abc" for GetInt, gives the default instead of
            // an exception.
            return defaultIfMissing;
        }
    }
}
