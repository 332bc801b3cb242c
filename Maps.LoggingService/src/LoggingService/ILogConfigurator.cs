namespace Maps.LoggingService
{
    /// <summary>
    ///     Interface for a class returning the location of log files.
    /// </summary>
    public interface ILogConfigurator
    {
        /// <summary>
        ///     The log directory path.
        /// </summary>
        string LogLocation { get; }

        /// <summary>
        ///     Reads the configuration from a configuration file.
        /// </summary>
        /// <returns> An array of propper configurations. </returns>
        LogConfig[] ReadLogConfigurations();
    }
}
