using System;
using System.IO;
using NanominService.Interface;

namespace Maps.Mineralogy.Plugin.Simulation
{
    /// <seealso cref="NanominService.Interface.INanominService" />
    /// <seealso cref="NanominService.Interface.ILogService" />
    public class NanominServiceSimulation : INanominService, ILogService, IDisposable
    {
        /// <summary>
        /// Releases all resources used by this class
        /// </summary>
        public void Dispose()
        {
            // Standard dispose pattern; there are no resources to release, so finalization is
            // simply suppressed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public NanominServiceSimulation()
        {
        }

        /// <summary>
        /// Disposes of this instance.
        /// </summary>
        /// <param name="disposing">true if disposing</param>
        protected virtual void Dispose(bool disposing)
        {
        }

        public bool GetIsNanominInstalled()
        {
            // Always reports the service as installed so the plugin behaves as if the real service
            // were present.
            return true;
        }

        public Stream GetMeltetraDb()
        {
            // Callers must not request the database stream from the simulation; this always
            // throws.
            throw new NotImplementedException();
        }

        public string GetMeltetraDbHash()
        {
            // An empty hash is returned, so hash comparisons see no database.
            return "";
        }

        public void Initialize(Version clientVersion)
        {

        }

        public void StartNanominProcess(string args)
        {

        }
    }
}
