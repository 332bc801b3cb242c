namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// Available vacuum states for Phenom.
    /// </summary>
    public enum Vacuum
    {
        /// <summary>
        /// High vacuum.
        /// </summary>
        High,

        /// <summary>
        /// Medium vacuum.
        /// </summary>
        Medium,

        /// <summary>
        /// Low vacuum.
        /// </summary>
        Low
    }
}
