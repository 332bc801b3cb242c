/*
 * Attach states where zero means error, so default(enPLAState) is Error.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enPLAState
	{
		Error = 0,
		Detaching = 1,
		Detached = 2,
		Attaching = 3,
		Attached = 4,
		AttachedManually = 5
	}
}
