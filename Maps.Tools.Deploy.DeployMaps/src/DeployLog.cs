using System;
using System.IO;

namespace Maps.Tools.Deploy.DeployMaps
{
    /// <summary>
    /// Log file of the installer custom actions. Each action opens its own file with Initialize and
    /// closes it with Close; lines written while no file is open are dropped.
    /// </summary>
    public static class DeployLog
    {
        private static readonly object sync = new object();
        private static StreamWriter writer;

        public static void Initialize(string logPath)
        {
            lock (sync)
            {
                writer?.Dispose();
                var directory = Path.GetDirectoryName(Path.GetFullPath(logPath));
                Directory.CreateDirectory(directory);
                writer = new StreamWriter(logPath, true) { AutoFlush = true };
            }
        }

        public static void Info(Type type, string message, string methodName = null)
        {
            Write("INFO ", type, message, null, methodName);
        }

        public static void Error(Type type, string message, Exception exception = null, string methodName = null)
        {
            Write("ERROR", type, message, exception, methodName);
        }

        public static void Close()
        {
            lock (sync)
            {
                writer?.Dispose();
                writer = null;
            }
        }

        private static void Write(string level, Type type, string message, Exception exception, string methodName)
        {
            lock (sync)
            {
                writer?.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {level} {type?.Name}{(methodName == null ? "" : "." + methodName)}: {message}{(exception == null ? "" : " " + exception)}");
            }
        }
    }
}
