/*
 * Sends log messages out to a process-wide list of registered loggers. Registering, removing and
 * every dispatch take the same lock. A logger is therefore never added or removed while a message
 * is being delivered, and messages reach the loggers in the order their dispatches acquire the
 * lock.
 */
using System.Collections.Generic;

namespace ChemiSemSal.Services
{
    public static class LoggingService
    {
        private static readonly object _mutex = new object();
        private static readonly List<ILogger> _loggers = new List<ILogger>();

        public static void RegisterLogger(ILogger logger)
        {
            lock (_mutex)
            {
                // Registering the same logger twice is ignored, so each message reaches it once.
                if (!_loggers.Contains(logger))
                {
                    _loggers.Add(logger);
                }
            }
        }

        public static void UnregisterLogger(ILogger logger)
        {
            lock(_mutex)
            {
                // Removing a logger that was never registered does nothing.
                _loggers.Remove(logger);
            }
        }

        internal static void Debug(string message)
        {
            lock (_mutex)
            {
                _loggers.ForEach(l => l.Debug(message));
            }
        }

        internal static void Info(string message)
        {
            lock (_mutex)
            {
                _loggers.ForEach(l => l.Info(message));
            }
        }

        internal static void Warning(string message)
        {
            lock (_mutex)
            {
                _loggers.ForEach(l => l.Warning(message));
            }
        }

        internal static void Error(string message)
        {
            lock (_mutex)
            {
                _loggers.ForEach(l => l.Error(message));
            }
        }
    }
}
