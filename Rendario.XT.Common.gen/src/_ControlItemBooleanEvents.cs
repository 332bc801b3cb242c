/*
 * Event IDs for a boolean control item; the first three match _enControlItemEventIDs in name and
 * value, and Error and Finished are 6 and 7.
 */
namespace Rendario.XT.Common.gen
{

	public enum _ControlItemBooleanEvents
	{
		event_ControlItemBoolean_OnSynchronizedChanged = 1,
		event_ControlItemBoolean_OnControllableChanged = 2,
		event_ControlItemBoolean_OnAbortableChanged = 3,
		event_ControlItemBoolean_OnValueChanged = 4,
		event_ControlItemBoolean_OnTargetValueChanged = 5,
		event_ControlItemBoolean_OnError = 6,
		event_ControlItemBoolean_OnFinished = 7
	}
}
