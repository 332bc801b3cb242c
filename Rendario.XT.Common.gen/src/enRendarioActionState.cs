/*
 * Action states where Finished is 3 and Failed is 4, unlike 6 and 5 in enActionState, so a cast
 * between the two changes the member.
 */
namespace Rendario.XT.Common.gen
{
	public enum enRendarioActionState
	{
		enRendarioActionStateUnknown = -1,
		enRendarioActionStateWaiting = 1,
		enRendarioActionStateExecuting = 2,
		enRendarioActionStateFinished = 3,
		enRendarioActionStateFailed = 4,
		enRendarioActionStateAborted = 5
	}
}
