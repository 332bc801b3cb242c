/*
 * Adapts Microsoft.Extensions.Logging calls onto the Loggers logging service. Each Log call maps
 * its level to one service method, passing the logger's category as the originator and the
 * formatted text as the message.
 */
using System;
using System.Runtime.CompilerServices;

using Maps.LoggingService.Loggers;

using Microsoft.Extensions.Logging;

// ReSharper disable once CheckNamespace
namespace Maps.LoggingService.Hosting
{
    public class Logger : ILogger
    {
        private readonly string category;
        private readonly ILoggingService internalLogger;

        public Logger(string category, ILoggingService loggingService)
        {
            this.category = category;
            internalLogger = loggingService;
        }

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            // The service's methodName parameter is filled by the compiler with "Log", the name of
            // this calling method, so every entry carries that name.
            switch (logLevel)
            {
                case LogLevel.Trace:
                case LogLevel.Debug:
                    internalLogger.LogTrace(category, formatter(state, exception), exception);
                    break;
                case LogLevel.Information:
                    internalLogger.LogInfo(category, formatter(state, exception));
                    break;
                // For warnings and errors the formatter gets a null exception, so the exception
                // reaches the service only through its own argument.
                case LogLevel.Warning:
                    internalLogger.LogWarning(category, formatter(state, null), exception);
                    break;
                case LogLevel.Error:
                case LogLevel.Critical:
                    internalLogger.LogError(category, formatter(state, null), exception);
                    break;
                // None and unknown levels throw here, which matches IsEnabled reporting only None
                // as disabled.
                case LogLevel.None:
                default:
                    throw new ArgumentOutOfRangeException(nameof(logLevel), logLevel, null);
            }
        }

        public bool IsEnabled(LogLevel logLevel)
        {
            return logLevel != LogLevel.None;
        }

        /// <summary>
        /// Returns null, so scopes add nothing to entries.
        /// </summary>
        public IDisposable BeginScope<TState>(TState state)
        {
            return null;
        }
    }
}
