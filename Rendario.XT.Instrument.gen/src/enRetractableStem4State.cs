/*
 * Stem4 states 0 to 6, with two inserted states, standard at 3 and in-lens at 4, between inserting
 * and retracting.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enRetractableStem4State
	{
		enRetractableStem4StateUnavailable = 0,
		enRetractableStem4StateRetracted = 1,
		enRetractableStem4StateInserting = 2,
		enRetractableStem4StateInsertedToStandard = 3,
		enRetractableStem4StateInsertedToInLens = 4,
		enRetractableStem4StateRetracting = 5,
		enRetractableStem4StateError = 6
	}
}
