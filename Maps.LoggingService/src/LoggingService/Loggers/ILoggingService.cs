/*
 * Contract that both logging services implement. Entries take the originator before the message,
 * and the compiler fills methodName with the calling member's name. Project-scoped logs follow
 * SetNewProjectPath until CloseProjectRelatedLogs is called.
 */
using System;
using System.Runtime.CompilerServices;

namespace Maps.LoggingService.Loggers
{
    public interface ILoggingService
    {
        void SetNewProjectPath(string projectPath);

        void CloseProjectRelatedLogs();

        void LogError(string originator, string message, Exception exception = null, [CallerMemberName] string methodName = "", params object[] args);

        void LogWarning(string originator, string message, Exception exception = null, [CallerMemberName] string methodName = "", params object[] args);

        void LogInfo(string originator, string message, [CallerMemberName] string methodName = "", params object[] args);

        void LogTrace(string originator, string message, Exception exception = null, [CallerMemberName] string methodName = "", params object[] args);
    }
}
