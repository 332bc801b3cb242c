/*
 * Float-pair parameter events, numbered the same way as the float ones.
 */
namespace Rendario.XT.Common.gen
{

	public enum _enParameterFloatPairEventIDs
	{
		event_OnParameterFloatPairValueChanged = 1,
		event_OnParameterFloatPairLimitsChanged = 2,
		event_OnParameterFloatPairAccessibleChanged = 10
	}
}
