using System;

namespace Maps.Plugins.Services
{
    /// <summary>
    /// The plug-in services' log, handing on to the application log.
    /// </summary>
    public static class Log
    {
        public static void Error(string message, Exception exception = null)
        {
            Maps.LoggingService.Log.Error(typeof(Log), message, exception);
        }

        public static void Info(string message)
        {
            Maps.LoggingService.Log.Info(typeof(Log), message);
        }
    }
}
