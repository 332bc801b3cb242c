/*
 * Sight position events numbered explicitly from 1 to 3.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enSightPositionEventIDs
	{
		event_SightPosition_StateChanged = 1,
		event_SightPosition_ControllableChanged = 2,
		event_SightPosition_PositionChanged = 3
	}
}
