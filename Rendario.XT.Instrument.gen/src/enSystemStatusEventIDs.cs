/*
 * Node status event at zero and node reason event at one.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enSystemStatusEventIDs
	{
		event_SystemStatusEvents_NodeStatusChanged = 0,
		event_SystemStatusEvents_NodeReasonChanged = 1
	}
}
