using System;

// ReSharper disable once CheckNamespace
namespace Maps.Common.Services.Logging
{
    /// <summary>
    ///     Definition of log's target.
    /// </summary>
    [Flags]
    public enum LogTarget
    {
        /// <summary>
        ///     The target is the project log.
        /// </summary>
        Project = 1,

        /// <summary>
        ///     The target is the application log
        /// </summary>
        Application = 2,

        /// <summary>
        ///     The target is the user action log
        /// </summary>
        UserAction = 4,

        /// <summary>
        ///     The Trace log.
        /// </summary>
        Trace = 8,

        /// <summary>
        ///     The target is both the project log and the user action log
        /// </summary>
        ProjectAndUserAction = Project | UserAction,

        /// <summary>
        ///     The target is both the project log and the application log
        /// </summary>
        ProjectAndApplication = Project | Application,

        /// <summary>
        ///     The target is every log
        /// </summary>
        All = ~0
    }
}
