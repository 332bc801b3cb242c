/*
 * Finds the installed microscope platform version. It checks a fixed list of directories in order
 * for a representative binary and reads that binary's file version; the first directory that
 * yields a version wins, and null means none did.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace ChemiSemSal.EdsAcquisition
{
    internal static class MicroscopeVersionProvider
    {
        #region -- Fields --

        private static readonly List<string> PlatformDirectories = new List<string>
        {
            @"c:\Program Files\RENDARIO\Exe",
            @"c:\Program Files\BraroTec Microscope\Exe",
            Environment.GetEnvironmentVariable("FBT_BINCURRENT"),
            Environment.GetEnvironmentVariable("FBT2_XTBINCURRENT"),
        };

        #endregion

        #region -- Statics --

        private const string PlatformRepresentativeBinaryName = "libxTInstrument.dll";

        #endregion

        #region -- Utilities --

        public static Version TryGetVersion()
        {
            Version result = null;
            var found = false;

            foreach (var directory in PlatformDirectories)
            {
                if (string.IsNullOrEmpty(directory))
                {
                    continue;
                }

                var version = TryGetFileVersion(Path.Combine(directory, PlatformRepresentativeBinaryName));
                if (version != null)
                {
                    result = version;
                    found = true;
                }

                // The loop stops at the first directory that yields a version, so earlier entries
                // in the list take precedence.
                if (found)
                {
                    break;
                }
            }

            return result;
        }

        private static Version TryGetFileVersion(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return null;
            }

            // FileVersion is null when the binary carries no version resource, and that directory
            // then counts as not found.
            var versionString = FileVersionInfo.GetVersionInfo(filePath).FileVersion;
            if (versionString == null)
            {
                return null;
            }

            // The Version constructor throws if the string is not a dotted numeric version, and
            // that exception reaches the caller.
            return new Version(versionString);
        }

        #endregion
    }
}
