using ChemiSemSal.Services;
using Maps.LoggingService;

namespace Maps.Plugin.ChemiSem.Manager
{
    /// <summary>
    /// Adapter for mapping ChemiSemSal logs to Maps LoggingService.
    /// </summary>
    public class ChemiSemSalLogger : ChemiSemSal.Services.ILogger
    {
        readonly IMixedLoggingService loggingService;
        readonly bool diagnosticLogging;
        /// <summary>
        /// Initializes the logging by registering the Maps adapter with ChemiSemSal.
        /// </summary>
        /// <param name="loggingService">The Maps logging service to relay messages to.</param>
        /// <param name="diagnosticLogging">Whether diagnostic level logging should be enabled.</param>
        public static void InitializeLogging(IMixedLoggingService loggingService, bool diagnosticLogging)
        {
            // Registers one adapter with ChemiSemSal; calling this again registers another
            // instance with the given flag.
            ChemiSemSal.Services.LoggingService.RegisterLogger(new ChemiSemSalLogger(loggingService, diagnosticLogging));
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="loggingService">Logging service to relay to.</param>
        /// <param name="diagnosticLogging">Diagnostic logging.</param>
        public ChemiSemSalLogger(IMixedLoggingService loggingService, bool diagnosticLogging)
        {
            this.loggingService = loggingService;
            this.diagnosticLogging = diagnosticLogging;
        }

        /// <summary>
        /// Log an error message.
        /// </summary>
        /// <param name="message">The message to log.</param>
        public void Error(string message)
        {
            // Errors are always relayed, whatever the diagnostic flag; the last argument labels
            // the message with its level.
            loggingService.LogError(typeof(ChemiSemSalLogger), LogMessage(message), null, "Error");
        }

        /// <summary>
        /// Log a warning message.
        /// </summary>
        /// <param name="message">The message to log.</param>
        public void Warning(string message)
        {
            // Warnings are always relayed, whatever the diagnostic flag.
            loggingService.LogWarning(typeof(ChemiSemSalLogger), LogMessage(message), null, "Warning");
        }

        /// <summary>
        /// Log a debug message.
        /// </summary>
        /// <param name="message">The message to log.</param>
        public void Debug(string message)
        {
            // Debug messages are dropped unless diagnostic logging is on, and are sent at trace
            // level.
            if (diagnosticLogging)
                loggingService.LogTrace(typeof(ChemiSemSalLogger), LogMessage(message), null, "Debug");
        }

        /// <summary>
        /// Log an informational message.
        /// </summary>
        /// <param name="message">The message to log.</param>
        public void Info(string message)
        {
            // Info messages are also treated as diagnostic: they are dropped unless the flag is on
            // and are sent at trace level, not info.
            if (diagnosticLogging)
                loggingService.LogTrace(typeof(ChemiSemSalLogger), LogMessage(message), null, "Info");
        }

        string LogMessage(string message)
        {
            // The prefix marks relayed lines, so "x" becomes "ChemiSemSal: x".
            return $"ChemiSemSal: {message}";
        }
    }
}
