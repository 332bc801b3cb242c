/*
 * Entry category flags; both logging services always send Developer2.
 */
using System;

namespace Maps.LoggingService
{
    [Flags]
    public enum LogCategory
    {
        Notification = 1,
        Developer1 = 2,
        Developer2 = 4
    }
}
