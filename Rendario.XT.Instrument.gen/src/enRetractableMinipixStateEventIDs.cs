/*
 * A single changed event whose value is zero because it has no initializer.
 */
namespace Rendario.XT.Instrument.gen
{
    public enum enRetractableMinipixStateEventIDs
    {
	    event_IRetractableMinipixState_Changed
    }
}
