using Maps.Plugin.ChemiSem.Manager.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Utils
{
    /// <summary>
    /// Thin wrapper around the native network path check.
    /// </summary>
    public class DriveInfoWrap : IDriveInfoWrap
    {
        /// <summary>
        /// Wraps the shlwapi PathIsNetworkPath call behind an interface.
        /// </summary>
        public bool IsNetworkPath(string path) => PathIsNetworkPath(path);

        [System.Runtime.InteropServices.DllImport("shlwapi.dll")]
        static extern bool PathIsNetworkPath(string path);
    }
}
