/*
 * Pattern validity: zero is valid, and one means the pitch is too small.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enPatternState
	{
		enPatternStateValid = 0,
		enPatternStatePitchTooSmall = 1
	}
}
