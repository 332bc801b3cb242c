/*
 * Lifecycle states; values 1 to 5 run from create to run, 7 to 10 mirror them in reverse order,
 * and error sits at 6.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enOperationalState
	{
		enOperationalStateUnknown = 0,
		enOperationalStateCreate = 1,
		enOperationalStateConnect = 2,
		enOperationalStateStart = 3,
		enOperationalStateInitialize = 4,
		enOperationalStateRun = 5,
		enOperationalStateError = 6,
		enOperationalStateUninitialize = 7,
		enOperationalStateStop = 8,
		enOperationalStateDisconnect = 9,
		enOperationalStateDestroy = 10
	}
}
