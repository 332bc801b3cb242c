/*
 * Writes text log entries through Serilog file sinks. The constructor builds a logger from the
 * non-binary configurations that lack project scope. SetNewProjectPath rebuilds it with the
 * project-scoped files placed under the given folder, and CloseProjectRelatedLogs rebuilds it
 * without them; each rebuild swaps the new logger into the SwitchableLogger and caches it in
 * mapsLogger. Each log call prefixes category, originator and method to the message and sends it
 * at the matching Serilog level.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

using Microsoft.Extensions.Logging;

using Serilog;
using Serilog.Core;

namespace Maps.LoggingService.Loggers
{
    public class TextLoggingService : ILoggingService
    {
        private readonly ILogConfigurator logConfigurator;
        /// <summary>
        /// Columns are tab-separated: date with a two-digit year, time with six fractional digits
        /// and UTC offset, level as one uppercase letter, and thread and process ids from the
        /// enrichers. Then comes the message, rendered without quotes around strings, and the
        /// exception on the next line.
        /// </summary>
        private readonly string logTemplate = "{Timestamp:yy-MM-dd}\t{Timestamp:HH:mm:ss.ffffffzzz}\t{Level:u1}\t{ThreadId}\t{ProcessId}\t{Message:l}{NewLine}{Exception}";
        private readonly SwitchableLogger switchableLogger;
        private Serilog.ILogger mapsLogger;

        public TextLoggingService(ILogConfigurator logConfigurator)
        {
            this.logConfigurator = logConfigurator;
            switchableLogger = new SwitchableLogger();
            switchableLogger.Logger = CreateMapsLogger();
            mapsLogger = switchableLogger.Logger;
        }

        public void LogError(string originator, string message, Exception exception = null, [CallerMemberName] string methodName = "", params object[] args)
        {
            Log(LogLevel.Error, LogCategory.Developer2, originator, message, methodName, exception, args);
        }

        public void LogWarning(string originator, string message,  Exception exception = null, [CallerMemberName] string methodName = "", params object[] args)
        {
            Log(LogLevel.Warning, LogCategory.Developer2, originator, message, methodName, exception, args);
        }

        public void LogInfo(string originator, string message, [CallerMemberName] string methodName = "", params object[] args)
        {
            Log(LogLevel.Information, LogCategory.Developer2, originator, message, methodName, null, args);
        }

        public void LogTrace(string originator, string message, Exception exception = null, [CallerMemberName] string methodName = "", params object[] args)
        {
            Log(LogLevel.Trace, LogCategory.Developer2, originator, message, methodName, exception, args);
        }

        private void Log(
            LogLevel logLevel,
            LogCategory logCategory,
            string originator, 
            string message,
            string methodName = "", 
            Exception exception = null,
            params object[] args)
        {
            var composedMessage = ConstructTxtLogUpdatedMessage(originator, logCategory, message, methodName); //composes the message
            // The composed text is used as a Serilog message template, so any {name} in the
            // message or originator becomes a placeholder bound to the values that follow it in
            // the call.
            switch (logLevel)
            {
                case LogLevel.Trace:
                    mapsLogger.Verbose(exception, composedMessage, logLevel, args);
                    break;
                case LogLevel.Debug:
                    mapsLogger.Debug(exception, composedMessage, logLevel, args);
                    break;
                case LogLevel.Information:
                    mapsLogger.Information(composedMessage, logLevel, args);
                    break;
                case LogLevel.Warning:
                    mapsLogger.Warning(exception, composedMessage, logLevel, args);
                    break;
                case LogLevel.Error:
                case LogLevel.Critical:
                    mapsLogger.Error(exception, composedMessage, args);
                    break;
                case LogLevel.None:
                default:
                    throw new ArgumentOutOfRangeException(nameof(logLevel), logLevel, null);
            }
        }

        public void SetNewProjectPath(string projectPath)
        {
            // Written to the current logger before the swap, so the closing line goes to the
            // outgoing files.
            mapsLogger.Information("Closing log.");
            switchableLogger.Set(CreateMapsLogger(projectPath), true);
            mapsLogger = switchableLogger.Logger;
        }

        public void CloseProjectRelatedLogs()
        {
            mapsLogger.Information("Closing log.");
            // Rebuilding without a path drops every project-scoped sink, which is the same result
            // as SetNewProjectPath(null).
            switchableLogger.Set(CreateMapsLogger(), true);
            mapsLogger = switchableLogger.Logger;
        }

        private static string ConstructTxtLogUpdatedMessage(string originator, LogCategory logCategory, string message, string methodName)
        {
            // Example: originator "Stage", methodName "Move" and message "ok" give
            // "Developer2\t[Stage] Move: ok". A blank originator and method give "Developer2\t
            // ok".
            return new StringBuilder().Append($"{logCategory}\t").Append(!string.IsNullOrWhiteSpace(originator) ? "[" + originator + "]" : string.Empty).Append(!string.IsNullOrWhiteSpace(methodName) ? " " + methodName + ":" : string.Empty).Append(" " + message).ToString();
        }

        private Serilog.ILogger CreateMapsLogger(string projectFolderPath = null)
        {
            var logConfigurations = logConfigurator.ReadLogConfigurations().Where(x => !x.IsBinary).ToList();

            // Setting Verbose as the global minimum leaves the filtering to each file sink's
            // MinimalLevel.
            var loggerConfiguration =
                new LoggerConfiguration().MinimumLevel.Verbose().Enrich.WithProcessId()
                    .Enrich.WithThreadId();

            var configurations = projectFolderPath == null ? logConfigurations.Where(x => !x.HasProjectScope).ToList() : logConfigurations;
            foreach (var configuration in configurations)
            {
                // If LogPath is rooted, Path.Combine returns it unchanged, so such a file stays
                // outside the project folder.
                var logPath = configuration.HasProjectScope ? System.IO.Path.Combine(projectFolderPath, configuration.LogPath) : configuration.LogPath;
                // shared lets several processes append to one file. Files roll at LogFileSize
                // bytes, and only RetainedFileCountLimit of them are kept.
                _ = loggerConfiguration.WriteTo.File(logPath,
                        configuration.MinimalLevel,
                        outputTemplate: logTemplate,
                        rollOnFileSizeLimit: true,
                        fileSizeLimitBytes: configuration.LogFileSize,
                        shared: true,
                        retainedFileCountLimit: configuration.RetainedFileCountLimit);
            }

            return loggerConfiguration.CreateLogger();
        }
    }
}
