using System;
using System.Runtime.CompilerServices;
using Maps.LoggingService;

namespace Maps.Tools.Deploy.DeployMaps
{
    /// <summary>
    /// The logging service the licence service gets when it runs inside the installer: it writes to
    /// the custom action's DeployLog.
    /// </summary>
    public class DeployLoggingService : IMixedLoggingService
    {
        public static DeployLoggingService Instance { get; } = new DeployLoggingService();

        public string LogLocation => null;

        public void SetNewProjectPath(string projectPath)
        {
        }

        public void CloseProjectRelatedLogs()
        {
        }

        public void LogError(Type classType, string message, Exception exception = null, [CallerMemberName] string methodName = "", params object[] args)
        {
            DeployLog.Error(classType, Format(message, args), exception, methodName);
        }

        public void LogWarning(Type classType, string message, Exception exception = null, [CallerMemberName] string methodName = "", params object[] args)
        {
            DeployLog.Error(classType, "Warning: " + Format(message, args), exception, methodName);
        }

        public void LogInfo(Type classType, string message, [CallerMemberName] string methodName = "", params object[] args)
        {
            DeployLog.Info(classType, Format(message, args), methodName);
        }

        public void LogTrace(Type classType, string message, Exception exception = null, [CallerMemberName] string methodName = "", params object[] args)
        {
            DeployLog.Info(classType, Format(message, args) + (exception == null ? "" : " " + exception), methodName);
        }

        private static string Format(string message, object[] args)
        {
            return args == null || args.Length == 0 ? message : string.Format(message, args);
        }
    }
}
