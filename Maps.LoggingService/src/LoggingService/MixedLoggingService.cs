/*
 * Fans every call out to a text and a binary logging service, both built from the same
 * configurator, passing the class on only by its name. It also tracks the open project's path, so
 * LogLocation reports that path while a project is open and the configured location otherwise.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Maps.LoggingService.Loggers;

namespace Maps.LoggingService
{
    /// <summary>
    ///     The host's logging service: every message goes to the text logs and to the binary logs.
    /// </summary>
    public class MixedLoggingService : IMixedLoggingService, IDisposable
    {
        private readonly ILogConfigurator logConfigurator;
        /// <summary>
        /// The order is fixed, text first and then binary; an exception from the first service ends
        /// the loop, so the second never gets that message.
        /// </summary>
        private readonly IList<ILoggingService> loggingServices;
        /// <summary>
        /// Null while no project is open.
        /// </summary>
        private string projectPath;

        public MixedLoggingService(ILogConfigurator logConfigurator)
        {
            this.logConfigurator = logConfigurator;
            loggingServices = new List<ILoggingService> { new TextLoggingService(logConfigurator), new BinaryLoggingService(logConfigurator) };
        }

        public string LogLocation => projectPath ?? logConfigurator.LogLocation;

        public void SetNewProjectPath(string projectPath)
        {
            // Stored before the services are told, so LogLocation already shows the new path while
            // they switch.
            this.projectPath = projectPath;
            foreach (var loggingService in loggingServices)
            {
                loggingService.SetNewProjectPath(projectPath);
            }
        }

        public void CloseProjectRelatedLogs()
        {
            // Cleared first so LogLocation falls back to the configured location.
            projectPath = null;
            foreach (var loggingService in loggingServices)
            {
                loggingService.CloseProjectRelatedLogs();
            }
        }

        public void LogError(Type classType, string message, Exception exception = null, [CallerMemberName] string methodName = "", params object[] args)
        {
            foreach (var loggingService in loggingServices)
            {
                // A null classType passes a null name instead of throwing; the other levels do the
                // same.
                loggingService.LogError(classType?.Name, message, exception, methodName, args);
            }
        }

        public void LogWarning(Type classType, string message, Exception exception = null, [CallerMemberName] string methodName = "", params object[] args)
        {
            foreach (var loggingService in loggingServices)
            {
                loggingService.LogWarning(classType?.Name, message, exception, methodName, args);
            }
        }

        public void LogInfo(Type classType, string message, [CallerMemberName] string methodName = "", params object[] args)
        {
            foreach (var loggingService in loggingServices)
            {
                loggingService.LogInfo(classType?.Name, message, methodName, args);
            }
        }

        public void LogTrace(Type classType, string message, Exception exception = null, [CallerMemberName] string methodName = "", params object[] args)
        {
            foreach (var loggingService in loggingServices)
            {
                loggingService.LogTrace(classType?.Name, message, exception, methodName, args);
            }
        }

        public void Dispose()
        {
            // Dispose does just what CloseProjectRelatedLogs does, so disposing after a close
            // repeats that call on both services.
            CloseProjectRelatedLogs();
        }
    }
}
