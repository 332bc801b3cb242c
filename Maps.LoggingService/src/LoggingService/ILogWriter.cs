/*
 * Disposable sink taking one message with originator, severity and category.
 */
using System;

namespace Maps.LoggingService
{
    public interface ILogWriter : IDisposable
    {
        void Write(string message, string originator, Severity severity, Category category);
    }
}
