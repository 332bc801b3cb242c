/*
 * Forwards error, info and warning messages to the shared logging service and tags each one with
 * the Mineralogy originator, so this plugin's entries can be told apart. The exception is optional
 * for errors and warnings and is passed on as given, null included.
 */
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Common.Services.Logging;
using System;

namespace Maps.Mineralogy.Plugin.Services
{
    public class MineralogyLoggingService : IMineralogyLoggingService
    {
        private readonly ILoggingService loggingService;
        private readonly Originator originator = Originator.Mineralogy;
        public MineralogyLoggingService(ILoggingService loggingService)
        {
            this.loggingService = loggingService;
        }
        public void Error(string message, Exception exception = null)
        {
            loggingService.LogError(message, originator, exception);
        }

        public void Info(string message)
        {
            loggingService.LogInfo(message, originator);
        }

        public void Warn(string message, Exception exception = null)
        {
            loggingService.LogWarning(message, originator, exception);
        }
    }
}
