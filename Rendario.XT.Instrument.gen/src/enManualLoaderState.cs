/*
 * Manual loader states numbered 0 to 13 without gaps; zero is unknown and 13 means the loader is
 * not present.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enManualLoaderState
	{
		enManualLoaderStateUnknown = 0,
		enManualLoaderStateUninitialized = 1,
		enManualLoaderStateUnloaded = 2,
		enManualLoaderStateReadyToLoad = 3,
		/// <summary>
		/// The exchange states 4 and 5 sit between ready-to-load at 3 and ready-to-unload at 6 in
		/// numeric order.
		/// </summary>
		enManualLoaderStateExchangeHolding = 4,
		enManualLoaderStateExchangeEmpty = 5,
		enManualLoaderStateReadyToUnload = 6,
		enManualLoaderStateLoaded = 7,
		enManualLoaderStateKnownRetractRotateCW = 8,
		enManualLoaderStateUnknownRotateCW = 9,
		enManualLoaderStateError = 10,
		enManualLoaderStateDisable = 11,
		enManualLoaderStateLLC_Mode = 12,
		enManualLoaderStateNotPresent = 13
	}
}
