/*
 * Acquires one EDS map per call for a tile layer. It queues a job on an analyzer bound to one
 * Phenom instance and blocks until it finishes. The map region comes from the injected region
 * calculator, and the map's pixel size is a fraction of the tile width. Stop aborts the running
 * job, and Dispose releases the analyzer.
 */
using Maps.Plugin.Phenom.Manager.Types;
using Maps.Plugins.Interfaces;
using PhenomWorld.Net;
using PhenomWorld.Net.Edx;
using System;

namespace Maps.Plugin.Phenom.Manager.Eds
{
	public class PhenomEdsAnalyzer : IPhenomEdsAnalyzer, IDisposable
	{
		private readonly IEdsMapRegionCalculator edsMapRegionCalculator;
		private readonly EdsJobAnalyzer edsJobAnalyzer;

		public PhenomEdsAnalyzer(IEdsMapRegionCalculator edsMapRegionCalculator, IPhenom phenomInstance)
		{
			edsJobAnalyzer = new EdsJobAnalyzer(phenomInstance);
			this.edsMapRegionCalculator = edsMapRegionCalculator;
		}

		public void Stop()
		{
			edsJobAnalyzer.AbortCurrentJob();
		}

		public IEdsMap AcquireEdsMap(ITileLayer tileLayer, EdsResolutionOption edsResolutionOption, double dwellTimeInMilliseconds)
		{
			// Sizes truncate toward zero: a 1000-pixel tile gives 1000, 500, 250 or 125, and a
			// 1001-pixel tile at Half gives 500.
			int mapSize = 0;
			switch (edsResolutionOption)
			{
				case EdsResolutionOption.Full:
					mapSize = tileLayer.TilePixelWidth;
					break;
				case EdsResolutionOption.Half:
					mapSize = (int)(tileLayer.TilePixelWidth * .5);
					break;
				case EdsResolutionOption.Quarter:
					mapSize = (int)(tileLayer.TilePixelWidth * .25);
					break;
				case EdsResolutionOption.Eighth:
					mapSize = (int)(tileLayer.TilePixelWidth * .125);
					break;
				default:
					throw new NotImplementedException($"Missing implementation for EdsResolutionOption {edsResolutionOption}");
			}
			// Dwell time goes to the job in seconds, so 250 ms becomes 0.25.
			EdsMapData job = edsJobAnalyzer.AddMap(edsMapRegionCalculator.Calculate(tileLayer), mapSize, dwellTimeInMilliseconds/1000);
			// The map is built only after Wait returns. Stop, called from elsewhere, is the way to
			// end the job early.
			edsJobAnalyzer.Wait();
			return new EdsMap(job);
		}

		#region IDisposable Support
		private bool disposedValue = false;

		protected virtual void Dispose(bool disposing)
		{
			// After the first call, later Dispose calls do nothing.
			if (!disposedValue)
			{
				if (disposing)
				{
					edsJobAnalyzer?.Dispose();
				}

				disposedValue = true;
			}
		}

		public void Dispose()
		{
			// Do not change this code. Put cleanup code in Dispose(bool disposing) above.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
