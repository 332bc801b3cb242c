using System;

namespace Maps.LoggingService
{
    /// <summary>
    /// Bit values are fixed because they are stored in binary logs; the gaps between them are not
    /// free for reuse.
    /// </summary>
    [Flags]
    public enum Category : uint
    {
        /// <summary>
        /// Indicates the type of the entry.
        /// </summary>
        StateChange = 0x00000001,
        /// <summary>
        /// Indicates the type of the entry.
        /// </summary>
        Parameter = 0x00000002,
        /// <summary>
        /// Indicates the type of the entry.
        /// </summary>
        MethodInvocation = 0x00000004,
        /// <summary>
        /// Indicates the type of the entry.
        /// </summary>
        Synchronization = 0x00000010,
        /// <summary>
        /// Indicates the type of the entry.
        /// </summary>
        Notification = 0x00000020,
        /// <summary>
        /// Indicates the type of the entry.
        /// </summary>
        Startup = 0x00000080,
        /// <summary>
        /// Indicates the type of the entry.
        /// </summary>
        Configuration = 0x00000100,
        /// <summary>
        /// Indicates the type of the entry.
        /// </summary>
        Communication = 0x00000200,
        /// <summary>
        /// Indicates the type of the entry.
        /// </summary>
        Hardware = 0x00000400,
        /// <summary>
        /// Indicates the type of the entry.
        /// </summary>
        InternalError = 0x00001000,
        /// <summary>
        /// Indicates the type of the entry.
        /// </summary>
        DecisionPoint = 0x00002000,
        /// <summary>
        /// Indicates the type of the entry.
        /// </summary>
        Service = 0x00200000,
        /// <summary>
        /// Indicates the type of the entry.
        /// </summary>
        Developer1 = 0x01000000,
        /// <summary>
        /// Indicates the type of the entry.
        /// </summary>
        Developer2 = 0x02000000,
        /// <summary>
        /// Indicates the type of the entry.
        /// </summary>
        Developer3 = 0x04000000,
        /// <summary>
        /// Indicates the type of the entry.
        /// </summary>
        Developer4 = 0x08000000,
        /// <summary>
        /// Indicates the type of the entry.
        /// </summary>
        Developer5 = 0x10000000,
        /// <summary>
        /// Indicates the type of the entry.
        /// </summary>
        Developer6 = 0x20000000,
        /// <summary>
        /// Indicates the type of the entry.
        /// </summary>
        Developer7 = 0x40000000,
        /// <summary>
        /// Indicates the type of the entry.
        /// </summary>
        Developer8 = 0x80000000,
        /// <summary>
        /// Indicates the type of the entry.
        /// </summary>
        All = 0xFF2FFFFF
    }
}
