/*
 * Event identifiers without initializers, so they take 0, 1 and 2 in declared order.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enMultiPositionRetractableDeviceEventIDs
	{
		event_MultiPositionRetractableDevice_ActualNamedPositionChanged,
		event_MultiPositionRetractableDevice_AllowedNamedPositionsChanged,
		event_MultiPositionRetractableDevice_StateChanged
	}
}
