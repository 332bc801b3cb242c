/*
 * Scan modes 0 to 8; zero is unknown, and there are two cross-over modes, at 6 and 8.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enScanMode
	{
		enScanModeUnknown = 0,
		enScanModeFullFrame = 1,
		enScanModeReducedArea = 2,
		enScanModeLine = 3,
		enScanModeSpot = 4,
		enScanModeExternal = 5,
		enScanModeCrossOver = 6,
		enScanModeRealTimeMonitor = 7,
		enScanModeInColumnCrossOver = 8
	}
}
