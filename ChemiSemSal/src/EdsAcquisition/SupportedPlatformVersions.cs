/*
 * Maps each supported microscope major version to the oldest full version accepted. Any major
 * version that is not listed counts as unsupported.
 */
using System;
using System.Collections.Generic;

namespace ChemiSemSal.EdsAcquisition
{
    internal static class SupportedPlatformVersions
    {
        #region -- Fields --

        private static readonly Dictionary<int, Version> MinimalSupportedVersions = new Dictionary<int, Version>
        {
            { 23, new Version("23.5.0.26445") },
            { 27, new Version("27.4.3.27628") },
            { 35, new Version("35.0.0.25510") },
            { 37, new Version("37.0.0.28248") },
        };

        #endregion

        #region -- Utilities --

        /// <summary>
        /// Example: major version 35 returns 35.0.0.25510, while major version 30 returns null,
        /// which AcquisitionService logs as unsupported.
        /// </summary>
        public static Version TryGetMinimalSupportedVersion(int microscopeMajorVersion)
        {
            if (MinimalSupportedVersions.TryGetValue(microscopeMajorVersion, out var version))
            {
                return version;
            }

            return null;
        }

        #endregion
    }
}
