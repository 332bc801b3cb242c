/*
 * Two event identifiers: state changed at 8965 and binary message at 8966.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enPositioning2Events
	{
		Positioning2StateChanged = 8965,
		NewPositioningBinaryMessage = 8966
	}
}
