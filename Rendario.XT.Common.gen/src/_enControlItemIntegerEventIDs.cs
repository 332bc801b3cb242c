/*
 * Event IDs 1 to 8 for integer control items: logical limits are at 6 and there is no measured
 * value, hysteresis or sensitivity event, so Error and Finished move to 7 and 8.
 */
namespace Rendario.XT.Common.gen
{
	public enum _enControlItemIntegerEventIDs
	{
		event_ControlItemInteger_OnSynchronizedChanged = 1,
		event_ControlItemInteger_OnControllableChanged = 2,
		event_ControlItemInteger_OnAbortableChanged = 3,
		event_ControlItemInteger_OnValueChanged = 4,
		event_ControlItemInteger_OnTargetValueChanged = 5,
		event_ControlItemInteger_OnLogicalLimitsChanged = 6,
		event_ControlItemInteger_OnError = 7,
		event_ControlItemInteger_OnFinished = 8
	}
}
