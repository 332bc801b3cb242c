namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// Service that manages feature flags
    /// </summary>
    public interface IFeatureFlagsService
    {
        /// <summary>
        /// Enables the given flag; IsFeatureSet then reports it as set.
        /// </summary>
        void SetFeature(FeatureFlag feature);

        bool IsFeatureSet(FeatureFlag feature);
    }
}
