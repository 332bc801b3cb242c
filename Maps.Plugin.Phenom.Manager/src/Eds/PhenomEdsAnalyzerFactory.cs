/*
 * Builds EDS analyzers that share one region calculator. Each analyzer is bound to whichever
 * Phenom the instruments manager reports as connected at the moment Create is called.
 */
using Maps.Plugin.Phenom.Manager.Eds;

namespace Maps.Plugin.Phenom.Manager.Eds
{
	public class PhenomEdsAnalyzerFactory : IPhenomEdsAnalyzerFactory
	{
		private readonly IPhenomInstrumentsManager phenomInstrumentsManager;

		private readonly IEdsMapRegionCalculator edsMapRegionCalculator;

		public PhenomEdsAnalyzerFactory(
			IPhenomInstrumentsManager phenomInstrumentsManager,
			IEdsMapRegionCalculator edsMapRegionCalculator)
		{
			this.phenomInstrumentsManager = phenomInstrumentsManager;
			this.edsMapRegionCalculator = edsMapRegionCalculator;
		}

		public IPhenomEdsAnalyzer Create()
		{
			// Each call yields a new disposable analyzer that the caller has to release.
			return new PhenomEdsAnalyzer(edsMapRegionCalculator, phenomInstrumentsManager.ConnectedPhenom);
		}
	}
}
