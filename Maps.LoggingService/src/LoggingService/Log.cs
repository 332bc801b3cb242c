using System;
using System.Runtime.CompilerServices;

namespace Maps.LoggingService
{
    /// <summary>
    ///     Static entry to the host's logging service; the sender (an object or a Type) names the class.
    ///     Messages are dropped until the host sets Service.
    /// </summary>
    public static class Log
    {
        public static IMixedLoggingService Service { get; set; }

        private static Type ClassOf(object sender) => sender as Type ?? sender?.GetType();

        public static void Error(object sender, string message, Exception exception = null, [CallerMemberName] string methodName = "")
        {
            Service?.LogError(ClassOf(sender), message, exception, methodName);
        }

        public static void Warning(object sender, string message, Exception exception = null, [CallerMemberName] string methodName = "")
        {
            Service?.LogWarning(ClassOf(sender), message, exception, methodName);
        }

        public static void Info(object sender, string message, [CallerMemberName] string methodName = "")
        {
            Service?.LogInfo(ClassOf(sender), message, methodName);
        }

        public static void Trace(object sender, string message, Exception exception = null, [CallerMemberName] string methodName = "")
        {
            Service?.LogTrace(ClassOf(sender), message, exception, methodName);
        }
    }
}
