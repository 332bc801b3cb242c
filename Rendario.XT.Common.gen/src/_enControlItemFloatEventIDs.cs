/*
 * Event IDs 1 to 11 for float control items; Error is 9 and Finished 10, unlike 6 and 7 in the
 * boolean enum, so IDs can't be converted between these enums by number.
 */
namespace Rendario.XT.Common.gen
{
	public enum _enControlItemFloatEventIDs
	{
		event_ControlItemFloat_OnSynchronizedChanged = 1,
		event_ControlItemFloat_OnControllableChanged = 2,
		event_ControlItemFloat_OnAbortableChanged = 3,
		event_ControlItemFloat_OnValueChanged = 4,
		event_ControlItemFloat_OnTargetValueChanged = 5,
		event_ControlItemFloat_OnMeasuredValueChanged = 6,
		event_ControlItemFloat_OnLogicalLimitsChanged = 7,
		event_ControlItemFloat_OnHysteresisChanged = 8,
		event_ControlItemFloat_OnError = 9,
		event_ControlItemFloat_OnFinished = 10,
		event_ControlItemFloat_OnSensitivityChanged = 11
	}
}
