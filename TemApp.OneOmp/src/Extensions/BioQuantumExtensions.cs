using System;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;

namespace TemApp.OneOmp.Extensions
{
    public static class BioQuantumExtensions
    {
        /// <summary>
        /// Returns the config key of the file format override for the fractionated image data.
        /// If key "BioquantumFractionsFileFormat" is available in app.config and the value is supported,
        /// the returned file format corresponds to this entry. Otherwise the returned value is the default value.
        /// </summary>
        /// <seealso cref="ImageFileFormat"/>
        public static string FileFormatOverride => "BioquantumFractionsFileFormat";

        /// <summary>
        /// Returns the config key for whether to use async processing in IOM for handling acquisitions or not.
        /// </summary>
        public static string DoAsyncAcquisition => "DoAsyncAcquisitionsForBioquantum";

        /// <summary>
        /// Returns the file format override for the fractionated image data.
        /// <paramref name="configHelper"/> quieries the config entry with the key <see cref="FileFormatOverride"/>.
        /// If that config entry is available and the value is supported, the returned file format corresponds to the value
        /// in the config file. In any other case, the returned value is <paramref name="defaultValue"/>.
        /// </summary>
        public static ImageFileFormat CheckOverrideFractionFileFormatFromConfig(
            this IConfigHelper configHelper,
            ImageFileFormat defaultValue)
        {
            // A missing key, an empty value or a name that is not an ImageFileFormat member all
            // fall back to defaultValue; parsing ignores case.
            string configValue = configHelper.GetStringFromAppSettings(FileFormatOverride);
            return !Enum.TryParse(configValue, true, out ImageFileFormat result) ? defaultValue : result;
        }

        /// <summary>
        /// Queries the config entry with the key <see cref="BioQuantumExtensions.DoAsyncAcquisition"/>.
        /// If that config entry is set to <c>true</c>, the IOM does the processing asynchronous. In
        /// any other case, the IOM does this processing synchronous.
        /// </summary>
        public static bool DoAsyncAcquisitionsForBioQuantum(this IConfigHelper configHelper)
        {
            // A missing or unparsable entry yields null, which becomes false, so synchronous
            // processing is the default.
            return configHelper.GetBoolFromAppSettings(DoAsyncAcquisition).GetValueOrDefault(); // FALSE as default
        }
    }
}
