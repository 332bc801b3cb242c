namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    /// <summary>
    /// Possible values for tile normalization
    /// </summary>
    public enum NormalizationAction
    {
        /// <summary>
        /// No action
        /// </summary>
        None = 0x00,

        /// <summary>
        /// Do normalization
        /// </summary>
        Normalize = 0x01,

        /// <summary>
        /// Do denormalization
        /// </summary>
        Denormalize = 0x02
    }
}
