/*
 * Detector event identifiers with implicit values 0 to 3; the first three match the device events'
 * values, and connected is added at 3.
 */
namespace Rendario.XT.Instrument.gen
{
    public enum enRetractableDetectorEventIDs
    {
	    event_RetractableDetector_StateChanged,
	    event_RetractableDetector_InsertAllowedChanged,
	    event_RetractableDetector_RetractAllowedChanged,
	    event_RetractableDetector_ConnectedChanged
    }
}
