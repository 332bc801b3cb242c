/*
 * Stem states 0 to 7; unlike the Minipix and Stem4 enums, transitions come before settled states,
 * and offline is last at 7.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enRetractableStemState
	{
		enRetractableStemStateUnknown = 0,
		enRetractableStemStateInserting = 1,
		enRetractableStemStateRetracting = 2,
		enRetractableStemStateInserted = 3,
		enRetractableStemStateRetracted = 4,
		enRetractableStemStateError = 5,
		enRetractableStemStateFatalError = 6,
		enRetractableStemStateOffline = 7
	}
}
