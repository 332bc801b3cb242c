/*
 * Source states 0 to 7 with unknown at zero; probably broken, at 5, is separate from error at 7.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enSourceState
	{
		enSourceStateUnknown = 0,
		enSourceStateStandby = 1,
		enSourceStateStarting = 2,
		enSourceStateOperational = 3,
		enSourceStateConditioning = 4,
		enSourceStateProbablyBroken = 5,
		enSourceStateOffline = 6,
		enSourceStateError = 7
	}
}
