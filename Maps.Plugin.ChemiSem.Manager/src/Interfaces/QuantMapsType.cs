namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    /// <summary>
    /// Type of quantification map.
    /// </summary>
    public enum QuantMapsType
    {
        /// <summary>
        /// Atomic percentage map.
        /// </summary>
        AtomicPercentage,

        /// <summary>
        /// Weight percentage map.
        /// </summary>
        WeightPercentage
    }
}
