namespace Maps.Mineralogy.Plugin.Common.ScanMapping
{
    /// <summary>
    /// Controls whether a particle is measured and whether its measurements count toward the
    /// results.
    /// </summary>
    public enum ParticleFamily
    {
        /// <summary>
        /// Should provide at least one measurement for the particle
        /// </summary>
		Target,

		/// <summary>
		/// Should be measured but not contribute to the measured key values in the results
		/// </summary>
		NonTarget,

        /// <summary>
        /// Should not measure this particle
        /// </summary>
		Skip
    }
}
