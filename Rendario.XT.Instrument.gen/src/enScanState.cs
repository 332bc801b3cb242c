/*
 * Scan state: unknown at zero, idle at one, scanning at two.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enScanState
	{
		enScanStateUnknown = 0,
		enScanStateIdle = 1,
		enScanStateScanning = 2
	}
}
