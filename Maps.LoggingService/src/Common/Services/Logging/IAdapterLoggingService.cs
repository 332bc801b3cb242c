/*
 * Declares a disposable logging contract whose calls name their source either as free text or as
 * an Originator value. Info, error and warning calls may choose their target logs through
 * LogTarget flags, which default to project plus application; LogTrace takes no target.
 */
using System;

// ReSharper disable once CheckNamespace
namespace Maps.Common.Services.Logging
{
    public interface IAdapterLoggingService : IDisposable
    {
        void LogInfo(string message, string originator, LogTarget logTarget = LogTarget.ProjectAndApplication);
        void LogError(string message, string originator, Exception exception = null, LogTarget logTarget = LogTarget.ProjectAndApplication);
        void LogWarning(string message, string originator, Exception exception = null, LogTarget logTarget = LogTarget.ProjectAndApplication);
        string LogLocation { get; }
        void LogInfo(string message, Originator originator, LogTarget logTarget = LogTarget.ProjectAndApplication);
        void LogError(string message, Originator originator, Exception exception = null, LogTarget logTarget = LogTarget.ProjectAndApplication);
        void LogTrace(string message, Originator saving);
    }
}
