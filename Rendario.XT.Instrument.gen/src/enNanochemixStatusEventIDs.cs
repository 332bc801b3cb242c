/*
 * Event identifiers that start at 1 and increment, so the last one, pump pressure, is 4.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enNanochemixStatusEventIDs
	{
		event_NanochemixStatus_StateChanged = 1,
		event_NanochemixStatus_PositionChanged,
		event_NanochemixStatus_PIDRegulationStateChanged,
		event_NanochemixStatus_PumpPressureChanged
	}
}
