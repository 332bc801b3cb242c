/*
 * Four event IDs for string-state items; here 1 is the state change, not synchronization.
 */
namespace Rendario.XT.Common.gen
{

	public enum _enControlItemStringStateEventIDs
	{
		event_ControlItemStringState_OnStateChanged = 1,
		event_ControlItemStringState_OnControllableChanged = 2,
		event_ControlItemStringState_OnAllowedStatesChanged = 3,
		event_ControlItemStringState_OnAvailableStatesChanged = 4
	}
}
