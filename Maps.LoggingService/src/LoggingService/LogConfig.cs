using Serilog.Events;

namespace Maps.LoggingService
{
    /// <summary>
    ///     One configured log: a Serilog text file or a binary circular file, application or project scoped.
    /// </summary>
    public class LogConfig
    {
        /// <summary>
        ///     The file path; for project scoped logs the name inside the project folder.
        /// </summary>
        public string LogPath { get; set; }

        public long LogFileSize { get; set; }

        public bool IsBinary { get; set; }

        public bool HasProjectScope { get; set; }

        public LogEventLevel MinimalLevel { get; set; }

        public int? RetainedFileCountLimit { get; set; }
    }
}
