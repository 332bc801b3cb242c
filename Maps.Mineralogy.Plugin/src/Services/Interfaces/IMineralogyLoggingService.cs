/*
 * Logs at info, warning and error levels; warnings and errors can also carry an optional
 * exception.
 */
using System;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IMineralogyLoggingService
    {
        void Info(string message);
        void Warn(string message, Exception exception = null);
        void Error(string message, Exception exception = null);
    }
}
