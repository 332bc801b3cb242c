/*
 * Declares a disposable logging contract without target flags. The caller turns the project log on
 * with SetProjectLog and off with DisableProjectLog, and the other calls write info, error,
 * warning and trace entries under a text or Originator source.
 */
using System;

// ReSharper disable once CheckNamespace
namespace Maps.Common.Services.Logging
{
    public interface ILoggingService : IDisposable
    {
        string LogLocation { get; }
        void LogInfo(string message, Originator originator);
        void LogError(string message, Originator originator, Exception exception = null);
        void LogWarning(string message, Originator originator, Exception exception = null);
        void LogInfo(string message, string originator);
        void LogError(string message, string originator, Exception exception = null);
        void LogWarning(string message, string originator, Exception exception = null);
        void SetProjectLog(string projectPath);
        void DisableProjectLog();
        void LogTrace(string logMessage, Originator core, Exception ex = null);
    }
}
