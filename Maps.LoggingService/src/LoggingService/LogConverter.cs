/*
 * Converts the logging service's LogLevel and LogCategory into the binary log writer's Severity
 * and Category, and LogLevel into Serilog's LogEventLevel, so one message can be written to both
 * kinds of log. Levels with no case, LogLevel.None among them, throw ArgumentOutOfRangeException
 * instead of falling back to a default.
 */
using System;

using Microsoft.Extensions.Logging;

using Serilog.Events;

namespace Maps.LoggingService
{
    /// <summary>
    ///     Maps the logging service's levels and categories onto the binary log's and Serilog's.
    /// </summary>
    public static class LogConverter
    {
        public static Rendario.Infra.LogWriter.Severity SeverityFromLogLevel(LogLevel logLevel)
        {
            switch (logLevel)
            {
                // Trace and Debug both become Trace, so in the binary log the two can no longer be
                // told apart.
                case LogLevel.Trace:
                case LogLevel.Debug:
                    return Rendario.Infra.LogWriter.Severity.Trace;
                case LogLevel.Information:
                    return Rendario.Infra.LogWriter.Severity.Informational;
                case LogLevel.Warning:
                    return Rendario.Infra.LogWriter.Severity.Warning;
                case LogLevel.Error:
                    return Rendario.Infra.LogWriter.Severity.Error;
                case LogLevel.Critical:
                    // Critical becomes Fatal here and in the Serilog mapping below.
                    return Rendario.Infra.LogWriter.Severity.Fatal;
                default:
                    throw new ArgumentOutOfRangeException(nameof(logLevel), logLevel, null);
            }
        }

        public static Rendario.Infra.LogWriter.Category LogCategoryToCategory(LogCategory logCategory)
        {
            // Starting from no bits means a LogCategory with none of the three flags comes out as
            // 0; for example Notification | Developer2 gives Notification | Developer2, and any
            // other flag is dropped.
            Rendario.Infra.LogWriter.Category category = 0;
            if (logCategory.HasFlag(LogCategory.Notification))
            {
                category |= Rendario.Infra.LogWriter.Category.Notification;
            }
            if (logCategory.HasFlag(LogCategory.Developer1))
            {
                category |= Rendario.Infra.LogWriter.Category.Developer1;
            }
            if (logCategory.HasFlag(LogCategory.Developer2))
            {
                category |= Rendario.Infra.LogWriter.Category.Developer2;
            }
            return category;
        }

        public static LogEventLevel LogLevelToLogEventLevel(LogLevel logLevel)
        {
            switch (logLevel)
            {
                // Unlike the binary mapping, each level gets its own Serilog level, with Trace
                // named Verbose.
                case LogLevel.Trace:
                    return LogEventLevel.Verbose;
                case LogLevel.Debug:
                    return LogEventLevel.Debug;
                case LogLevel.Information:
                    return LogEventLevel.Information;
                case LogLevel.Warning:
                    return LogEventLevel.Warning;
                case LogLevel.Error:
                    return LogEventLevel.Error;
                case LogLevel.Critical:
                    return LogEventLevel.Fatal;
                default:
                    throw new ArgumentOutOfRangeException(nameof(logLevel), logLevel, null);
            }
        }
    }
}
