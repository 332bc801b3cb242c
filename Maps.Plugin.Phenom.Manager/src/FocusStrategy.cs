using System.ComponentModel;

namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// Enumerates the possible working distance setting strategy.
    /// </summary>
    public enum FocusStrategy
    {
        /// <summary>
        /// Working distance won't be changed.
        /// </summary>
        [Description("Enum_FocusStrategy_None")]
        None = 0,

        /// <summary>
        /// Working distance will be set to a specific value.
        /// </summary>
        [Description("Enum_FocusStrategy_Fixed")]
        Fixed = 1,

        /// <summary>
        /// Working distance will be set using an interpolation plane.
        /// </summary>
        [Description("Enum_FocusStrategy_Interpolated")]
        Interpolated = 2,
    }
}
