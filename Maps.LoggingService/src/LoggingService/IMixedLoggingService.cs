using System;
using System.Runtime.CompilerServices;

namespace Maps.LoggingService
{
    /// <summary>
    ///     A log writer for the LoggingService
    /// </summary>
    public interface IMixedLoggingService
    {
        /// <summary>
        ///     Gets the log location.
        /// </summary>
        /// <value>The location of the debug log for the currently selected project.</value>
        string LogLocation { get; }

        /// <summary>
        ///     Set the new path to the project folder.
        /// </summary>
        /// <param name="projectPath">The new path to the project.</param>
        void SetNewProjectPath(string projectPath);

        /// <summary>
        ///     Closes all project related logs.
        /// </summary>
        void CloseProjectRelatedLogs();

        /// <summary>
        ///     Logs the error.
        /// </summary>
        /// <param name="classType">Type of the class.</param>
        /// <param name="message">The message.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="methodName">Name of the method.</param>
        void LogError(Type classType, string message, Exception exception = null, [CallerMemberName] string methodName = "", params object[] args);

        /// <summary>
        ///     Logs the warning.
        /// </summary>
        /// <param name="classType">Type of the class.</param>
        /// <param name="message">The message.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="methodName">Name of the method.</param>
        void LogWarning(Type classType, string message, Exception exception = null, [CallerMemberName] string methodName = "", params object[] args);

        /// <summary>
        ///     Logs the information.
        /// </summary>
        /// <param name="classType">Type of the class.</param>
        /// <param name="message">The message.</param>
        /// <param name="methodName">Name of the method.</param>
        void LogInfo(Type classType, string message, [CallerMemberName] string methodName = "", params object[] args);

        /// <summary>
        ///     Logs the trace.
        /// </summary>
        /// <param name="classType">Type of the class.</param>
        /// <param name="message">The message.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="methodName">Name of the method.</param>
        void LogTrace(Type classType, string message, Exception exception = null, [CallerMemberName] string methodName = "", params object[] args);
    }
}
