using System;

namespace Maps.Plugin.Velox.Manager.Interfaces
{
    /// <summary>
    /// Disposable so its monitoring can be stopped; observers listen to both status and hint
    /// events.
    /// </summary>
    public interface IHealthCheck : IDisposable
    {
        /// <summary>
        /// Gets the current status of the health check.
        /// </summary>
        HealthStatus Status { get; }

        /// <summary>
        /// Raised when the status property has changed.
        /// </summary>
        event EventHandler<(HealthStatus previousStatus, HealthStatus status)> StatusChanged;

        /// <summary>
        /// Provides hints how to resolve the current status.
        /// </summary>
        string Hint { get; }

        /// <summary>
        /// Raised when the hint text has changed.
        /// </summary>
        event EventHandler HintChanged;
    }
}
