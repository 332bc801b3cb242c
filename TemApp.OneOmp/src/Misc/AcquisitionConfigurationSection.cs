/*
 * Typed acquisition defaults read from one configuration section. Each property reads the section
 * again on every access and falls back to a fixed default whenever the key is missing or its text
 * does not parse, so a bad entry never throws.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using Rendario.Applications.Common.Omp.Interface;

namespace TemApp.OneOmp
{
    /// <summary>
    /// Camera acquisition defaults from the "acquisition" section of the application
    /// configuration file; a key that is absent gives the camera's own default.
    /// </summary>
    public static class AcquisitionConfigurationSection
    {
        public const string SectionName = "acquisition";

        /// <summary>
        /// A missing section gives null from GetSection, and a section of another type gives null
        /// from the as cast; the ?. turns both cases into a null value for the key.
        /// </summary>
        private static string Get(string key) => (ConfigurationManager.GetSection(SectionName) as NameValueCollection)?[key];

        /// <summary>
        /// int.TryParse returns false for null, so a missing key and text such as "2.5" both give
        /// defaultValue, while "4" gives 4.
        /// </summary>
        private static int GetInt(string key, int defaultValue) => int.TryParse(Get(key), out var value) ? value : defaultValue;

        /// <summary>
        /// bool.TryParse accepts "true" or "False" in any case, but not "1" or "yes", which fall
        /// back to the default.
        /// </summary>
        private static bool GetBool(string key, bool defaultValue) => bool.TryParse(Get(key), out var value) ? value : defaultValue;

        public static int FramesSummed => GetInt(nameof(FramesSummed), 1);

        public static bool NoiseReduction => GetBool(nameof(NoiseReduction), false);

        /// <summary>
        /// Enum.TryParse is case-sensitive here and also accepts numeric text, so "7" parses even
        /// if no member of ReadoutMode has that value.
        /// </summary>
        public static ReadoutMode ReadoutMode => Enum.TryParse(Get(nameof(ReadoutMode)), out ReadoutMode value) ? value : ReadoutMode.Normal;

        public static bool RollingShutter => GetBool(nameof(RollingShutter), false);

        public static bool AlignIntegratedImageEnabled => GetBool(nameof(AlignIntegratedImageEnabled), false);

        /// <summary>
        /// No range check is made, so "0" or "-2" are returned as they are.
        /// </summary>
        public static int SuperResolutionFactor => GetInt(nameof(SuperResolutionFactor), 1);

        public static bool ElectronCountingEnabled => GetBool(nameof(ElectronCountingEnabled), false);
    }
}
