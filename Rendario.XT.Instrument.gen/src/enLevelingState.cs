/*
 * Leveling states; unknown is 3 rather than zero, so the default value means off.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enLevelingState
	{
		enLevelingStateOff = 0,
		enLevelingStateOn = 1,
		enLevelingStateQuiet = 2,
		enLevelingStateUnknown = 3
	}
}
