/*
 * A single changed event identifier, set explicitly to zero.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enRetractableStem4StateEventIDs
	{
		event_IRetractableStem4State_Changed
	}
}
