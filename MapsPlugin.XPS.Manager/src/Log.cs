/*
 * Static front for logging: Info, Warning and Error forward the message with the XPS originator to
 * the logging service, which is fetched again on each call. Warning passes no exception, and
 * Error's exception is optional.
 */
using Maps.Common.Services;
using Maps.Common.Services.Logging;

namespace MapsPlugin.XPS.Manager
{
    public static class Log
    {
        private const Originator originator = Originator.XPS;

        private static ILoggingService LoggingService
        {
            get { return MapsServices.GetService<ILoggingService>(); }
        }

        public static void Info(string logMessage)
        {
            LoggingService.LogInfo(logMessage, originator);
        }

        public static void Warning(string logMessage)
        {
            LoggingService.LogWarning(logMessage, originator, null);
        }

        public static void Error(string logMessage, System.Exception exception = null)
        {
            LoggingService.LogError(logMessage, originator, exception);
        }
    }
}
