namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// Severity of messages.
    /// </summary>
    public enum MicroscopeMessageSeverity
    {
        /// <summary>
        /// Listed in order of rising severity.
        /// </summary>
        Info,
        Warning,
        Error
    }
}
