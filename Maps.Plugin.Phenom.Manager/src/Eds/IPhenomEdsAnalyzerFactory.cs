namespace Maps.Plugin.Phenom.Manager.Eds
{
    /// <summary>
    /// Factory to create a Phenom EDS analyzer.
    /// </summary>
    public interface IPhenomEdsAnalyzerFactory
    {
        /// <summary>
        /// Creates a Phenom EDS analyzer.
        /// </summary>
        /// <returns> The Phenom EDS analyzer. </returns>
        IPhenomEdsAnalyzer Create();
    }
}
