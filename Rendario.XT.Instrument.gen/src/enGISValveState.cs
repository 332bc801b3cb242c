/*
 * Valve states with explicit numbers: zero is offline and three is error.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enGISValveState
	{
		enGISValveOffline = 0,
		enGISValveOpen = 1,
		enGISValveClosed = 2,
		enGISValveError = 3
	}
}
