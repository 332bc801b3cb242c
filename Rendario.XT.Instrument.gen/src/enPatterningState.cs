/*
 * Patterning states 0 to 7, with idle at zero, error at seven, and pause and resume steps between
 * them.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enPatterningState
	{
		enPatterningStateIdle = 0,
		enPatterningStateStarting = 1,
		enPatterningStateRunning = 2,
		enPatterningStatePausing = 3,
		enPatterningStatePaused = 4,
		enPatterningStateResuming = 5,
		enPatterningStateResetting = 6,
		enPatterningStateError = 7
	}
}
