/*
 * Adapts the BraroTec microanalysis logger interface to LoggingService, passing each message on at
 * the same level so library messages reach every registered logger.
 */
namespace ChemiSemSal.Services
{
    internal class OfflineChemiSemLogger : BraroTec.Microanalysis.gen.ILogger
    {
        public void Debug(string message)
        {
            LoggingService.Debug(message);
        }

        public void Info(string message)
        {
            LoggingService.Info(message);
        }

        public void Warning(string message)
        {
            LoggingService.Warning(message);
        }

        public void Error(string message)
        {
            LoggingService.Error(message);
        }
    }
}
