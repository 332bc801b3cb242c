/*
 * Same layout as _enControlItemFloatEventIDs, value for value, with FloatPair in each name; a cast
 * between the two keeps the matching member.
 */
namespace Rendario.XT.Common.gen
{
	public enum _enControlItemFloatPairEventIDs
	{
		event_ControlItemFloatPair_OnSynchronizedChanged = 1,
		event_ControlItemFloatPair_OnControllableChanged = 2,
		event_ControlItemFloatPair_OnAbortableChanged = 3,
		event_ControlItemFloatPair_OnValueChanged = 4,
		event_ControlItemFloatPair_OnTargetValueChanged = 5,
		event_ControlItemFloatPair_OnMeasuredValueChanged = 6,
		event_ControlItemFloatPair_OnLogicalLimitsChanged = 7,
		event_ControlItemFloatPair_OnHysteresisChanged = 8,
		event_ControlItemFloatPair_OnError = 9,
		event_ControlItemFloatPair_OnFinished = 10,
		event_ControlItemFloatPair_OnSensitivityChanged = 11
	}
}
