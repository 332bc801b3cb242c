using Rendario.Acquisition.Storage.Applications.gen;
using TemApp.Core.Utilities.Extensions;
using static TemApp.Core.Utilities.Extensions.COMUtils;
using StorageServerWrapper.Shared.Interfaces;

namespace StorageServerWrapper.Shared
{
    /// <summary>
    /// Creates access to a single camera storage server instance
    /// </summary>
    public sealed class StorageServerFactory : IStorageServerFactory
    {
        /// <summary>
        /// <see cref="IOffloadApplication"/>
        /// </summary>
        public IOffloadApplication OffloadApplication { get; private set; }

        /// <summary>
        /// <see cref="_IOffloadApplicationEvents_Event"/>
        /// </summary>
        public _IOffloadApplicationEvents_Event OffloadApplicationEvents { get; private set; }

        /// <summary>
        /// Create <see cref="IOffloadApplication"/> instance
        /// </summary>
        public void CreateOffloadApplication()
        {
            // A single COM object serves both the application interface and its event interface.
            var offloadApplication = new OffloadApplicationClass();
            OffloadApplication = offloadApplication;
            OffloadApplicationEvents = offloadApplication;
        }

        /// <summary>
        /// Release underlying COM object
        /// </summary>
        public void ReleaseOffloadApplication()
        {
            // Releases the COM object; both references are then cleared so that neither points at
            // a released object.
            ReleaseCOMInstance(OffloadApplication);
            OffloadApplication = null;
            OffloadApplicationEvents = null;
        }
    }
}
