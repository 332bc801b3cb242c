/*
 * Minipix states 0 to 5; unavailable at zero is the default, and error is at five.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enRetractableMinipixState
	{
		enRetractableMinipixStateUnavailable = 0,
		enRetractableMinipixStateRetracted = 1,
		enRetractableMinipixStateInserting = 2,
		enRetractableMinipixStateInserted = 3,
		enRetractableMinipixStateRetracting = 4,
		enRetractableMinipixStateError = 5
	}
}
