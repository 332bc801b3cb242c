/*
 * Two event IDs, for a condition's state and for its synchronized state.
 */
namespace Rendario.XT.Common.gen
{

	public enum _enConditionEventIDs
	{
		event_OnConditionStateChanged = 1,
		event_OnConditionSynchronizedStateChanged = 2
	}
}
