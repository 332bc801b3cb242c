using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Maps.Mineralogy.Plugin.Services
{
    /// <summary>
    /// Converts a file path that may be a network path to a path that has the network
    /// path expanded to a full UNC path.
    /// </summary>
    public class NetworkToUncPathConverter : Interfaces.INetworkToUncPathConverter
    {
        /// <summary>
        /// Returns true both for UNC paths and for drive letters mapped to network shares.
        /// </summary>
        [DllImport("shlwapi.dll")]
        static extern bool PathIsNetworkPath(string path);

        [DllImport("mpr.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.U4)]
        static extern int WNetGetConnection(
            [MarshalAs(UnmanagedType.LPTStr)] string localName,
            [MarshalAs(UnmanagedType.LPTStr)] StringBuilder remoteName,
            ref int length);


        public string Convert(string originalPath)
        {
            if (!PathIsNetworkPath(originalPath))
            {
                return originalPath;
            }

            // A path that is already UNC has no ':' at index 1, so GetUncPath returns it
            // unchanged.
            return GetUncPath(originalPath);
        }

        private string GetUncPath(string originalPath)
        {
            StringBuilder sb = new StringBuilder(512);

            // Buffer length in characters. WNetGetConnection reads this value and may update it.
            int size = sb.Capacity;

            // look for the {LETTER}:\ pattern (ex: X:\Network Path)
            if (originalPath.Length > 2 && originalPath[1] == ':')
            {
                // don't support path whose drive isn't a letter.  Must use a
                // drive letter to be a network path
                char c = originalPath[0];
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z'))
                {
                    // A result of 0 means success. For example, "X:\Data\a.db" with X: mapped to
                    // \\srv\share becomes "\\srv\share\Data\a.db".
                    if (WNetGetConnection(originalPath.Substring(0, 2), sb, ref size) == 0)
                    {
                        // GetFullPath normalises segments such as "..", so only the part after the
                        // drive root is appended.
                        string remainingPath = Path.GetFullPath(originalPath).Substring(Path.GetPathRoot(originalPath).Length);
                        // TrimEnd with an empty array trims whitespace.
                        return Path.Combine(sb.ToString().TrimEnd(Array.Empty<char>()), remainingPath);
                    }
                }
            }

            // A bare "X:", a non-letter drive or a failed lookup all fall back to the original
            // path.
            return originalPath;
        }
    }
}
