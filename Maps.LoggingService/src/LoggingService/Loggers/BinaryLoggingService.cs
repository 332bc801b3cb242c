/*
 * Writes entries to binary log files through Rendario writers. The constructor reads the
 * configurator once and keeps one writer for each binary configuration, paired with that
 * configuration. Project-scoped writers are relocatable: they stay closed until SetNewProjectPath
 * moves them into a project folder, and CloseProjectRelatedLogs shuts them again. Each log call
 * composes one text, converts its level and category, and reports it to every writer whose
 * configured minimal level the entry reaches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using Rendario.Infra.LogWriter;

using Microsoft.Extensions.Logging;

namespace Maps.LoggingService.Loggers
{
    public class BinaryLoggingService : ILoggingService
    {
        /// <summary>
        /// Filled only by the constructor. The paired configuration decides the level filtering and
        /// whether the writer gets relocated.
        /// </summary>
        private IList<(Rendario.Infra.LogWriter.ILogWriter logWriter, LogConfig logConfig)> binaryFileLogWriters;

        public BinaryLoggingService(ILogConfigurator logConfigurator)
        {
            CreateBinaryFileLogWriters(logConfigurator);
        }

        public void SetNewProjectPath(string projectPath)
        {
            // The cast holds because every project-scoped entry is a RelocatableFileLogWriter.
            // ToList takes a snapshot of the writers before the loop touches any of them.
            foreach (var toRelocate in binaryFileLogWriters.Where(x => x.logConfig.HasProjectScope).Select(x => x.logWriter).Cast<IRelocatable>().ToList())
            {
                toRelocate?.Relocate(projectPath);
            }
        }

        public void CloseProjectRelatedLogs()
        {
            foreach (var toRelocate in binaryFileLogWriters.Where(x => x.logConfig.HasProjectScope).Select(x => x.logWriter).Cast<IRelocatable>().ToList())
            {
                toRelocate?.Close();
            }
        }

        public void LogError(string originator, string message, Exception exception = null, [CallerMemberName] string methodName = "", params object[] args)
        {
            Log(LogLevel.Error, LogCategory.Developer2, originator, message, methodName, exception, args);
        }

        public void LogWarning(string originator, string message, Exception exception = null, [CallerMemberName] string methodName = "", params object[] args)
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
            var composedMessage = ConstructBinLogUpdatedMessage(logCategory, message, methodName, exception); //composes the message

            var binaryLogLevel = LogConverter.SeverityFromLogLevel(logLevel);
            var binaryLogCategory = LogConverter.LogCategoryToCategory(logCategory);
            // A writer gets the entry when its minimal level, compared as an int, is at most the
            // entry's converted level. The four-argument Report is used because it is the only
            // overload that RelocatableFileLogWriter supports.
            foreach (var logWriter in binaryFileLogWriters.Where(x => (int) x.logConfig.MinimalLevel <= (int) LogConverter.LogLevelToLogEventLevel(logLevel)).Select(x => x.logWriter))
            {
                logWriter.Report(
                    binaryLogLevel,
                    binaryLogCategory,
                    originator,
                    composedMessage
                );
            }
        }

        private void CreateBinaryFileLogWriters(ILogConfigurator logConfiguration)
        {
            binaryFileLogWriters = new List<(Rendario.Infra.LogWriter.ILogWriter logWriter, LogConfig logConfig)>();

            foreach (var configuration in logConfiguration.ReadLogConfigurations().Where(x => x.IsBinary).ToList())
            {
                if (configuration.HasProjectScope)
                {
                    var writer = new RelocatableFileLogWriter(configuration);
                    binaryFileLogWriters.Add((writer, configuration));
                }
                else
                {
                    // The size goes through its string form into uint.Parse, which throws for a
                    // negative value or one above uint.MaxValue and so fails the constructor.
                    var writer = new CircularFileLogWriter(configuration.LogPath, uint.Parse(configuration.LogFileSize.ToString()));
                    binaryFileLogWriters.Add((writer, configuration));
                }
            }
        }

        private static string ConstructBinLogUpdatedMessage(LogCategory logCategory, string message, string methodName, Exception exception = null)
        {
            // Example: methodName "Save", message "done" and no exception give "Save: done". An
            // empty or blank methodName drops the prefix, and an exception appends its text and
            // stack trace after " Exception:".
            var messageBuilder = "";
            if (!string.IsNullOrWhiteSpace(methodName))
            {
                messageBuilder += methodName + ": ";
            }

            messageBuilder = messageBuilder + message;

            if (exception != null)
            {
                messageBuilder = messageBuilder + string.Format(" Exception: {0} \n {1}", exception, exception.StackTrace);
            }

            return messageBuilder;
        }
    }
}
