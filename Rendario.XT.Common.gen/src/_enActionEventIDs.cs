/*
 * Event IDs 1 to 11 for actions, covering state, flags, timeout and progress changes, then
 * finished, error, cancelled, aborted and synchronized.
 */
namespace Rendario.XT.Common.gen
{

	public enum _enActionEventIDs
	{
		event_OnActionStateChanged = 1,
		event_OnActionStartableChanged = 2,
		event_OnActionCancellableChanged = 3,
		event_OnActionAbortableChanged = 4,
		event_OnActionTimeoutChanged = 5,
		event_OnActionProgressChanged = 6,
		event_OnActionFinished = 7,
		event_OnActionError = 8,
		event_OnActionCancelled = 9,
		event_OnActionAborted = 10,
		event_OnActionSynchronizedChanged = 11
	}
}
