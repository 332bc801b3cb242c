/*
 * Device event identifiers, numbered implicitly 0, 1 and 2 in declared order.
 */
namespace Rendario.XT.Instrument.gen
{
    public enum enRetractableDeviceEventIDs
    {
	    event_RetractableDevice_StateChanged,
	    event_RetractableDevice_InsertAllowedChanged,
	    event_RetractableDevice_RetractAllowedChanged
    }
}
