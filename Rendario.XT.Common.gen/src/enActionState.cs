/*
 * Action states from Ready (1) to Finished (6), with Unavailable at -1; the values differ from
 * enRendarioActionState.
 */
namespace Rendario.XT.Common.gen
{
	public enum enActionState
	{
		enActionStateUnavailable = -1,
		enActionStateReady = 1,
		enActionStateExecuting = 2,
		enActionStateCancelling = 3,
		enActionStateAborting = 4,
		enActionStateFailed = 5,
		enActionStateFinished = 6
	}
}
