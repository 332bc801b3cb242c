/*
 * Severity flags, one bit per level, used by ILogWriter.Write.
 */
using System;

namespace Maps.LoggingService
{
    [Flags]
    public enum Severity
    {
        Informational = 0x01,
        Warning = 0x02,
        Error = 0x04,
        Fatal = 0x08,
        Trace = 0x10
    }
}
