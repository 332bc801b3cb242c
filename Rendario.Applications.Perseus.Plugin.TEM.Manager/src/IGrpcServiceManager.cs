using System;

namespace Rendario.Applications.Perseus.Plugin.TEM.Manager
{
    /// <summary>
    /// Knows whether the Maps data exchange (gRPC) service is installed and running on this machine.
    /// </summary>
    public interface IGrpcServiceManager
    {
        bool IsServiceInstalled { get; }

        bool IsServiceRunning { get; }

        /// <summary>
        /// Reads the service state again; raises CurrentServiceStateChanged when it changed.
        /// </summary>
        void ReloadServiceState();

        event EventHandler CurrentServiceStateChanged;
    }
}
