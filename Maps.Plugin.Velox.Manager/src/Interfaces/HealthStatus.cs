namespace Maps.Plugin.Velox.Manager.Interfaces
{
    /// <summary>
    /// Connection health shown to users; Hint in IHealthCheck explains how to resolve a
    /// non-Connected status.
    /// </summary>
    public enum HealthStatus
    {
        /// <summary>
        /// Connected to the acquisition application.
        /// </summary>
        Connected,

        /// <summary>
        /// An error/exception occurred. Check Hint for details.
        /// </summary>
        Error,

        /// <summary>
        /// The acquisition application is not running.
        /// </summary>
        ApplicationNotRunning,
    }
}
