/*
 * Event IDs 1 to 9 for state control items; the names drop the On prefix, and the allowed and
 * disallowed changes sit at 6 and 7, before Error and Finished.
 */
namespace Rendario.XT.Common.gen
{
	public enum _enControlItemStateEventIDs
	{
		event_ControlItemState_SynchronizedChanged = 1,
		event_ControlItemState_ControllableChanged = 2,
		event_ControlItemState_AbortableChanged = 3,
		event_ControlItemState_ValueChanged = 4,
		event_ControlItemState_TargetValueChanged = 5,
		event_ControlItemState_StateAllowedChanged = 6,
		event_ControlItemState_StateDisallowedChanged = 7,
		event_ControlItemState_Error = 8,
		event_ControlItemState_Finished = 9
	}
}
