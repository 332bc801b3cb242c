/*
 * Hands out a new Logger for each category, and all of them share the one service given to the
 * constructor. Dispose does nothing, so the provider never releases that service.
 */
using Maps.LoggingService.Loggers;

using Microsoft.Extensions.Logging;

// ReSharper disable once CheckNamespace
namespace Maps.LoggingService.Hosting
{
    public class LoggerProvider : ILoggerProvider
    {
        private readonly ILoggingService loggingService;

        public void Dispose()
        {
        }

        public ILogger CreateLogger(string categoryName)
        {
            return new Logger(categoryName, loggingService);
        }

        public LoggerProvider(ILoggingService loggingService)
        {
            this.loggingService = loggingService;
        }
    }
}
