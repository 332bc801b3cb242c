/*
 * Float parameter events: value change 1, limits change 2, accessibility change 10.
 */
namespace Rendario.XT.Common.gen
{

	public enum _enParameterFloatEventIDs
	{
		event_OnParameterFloatValueChanged = 1,
		event_OnParameterFloatLimitsChanged = 2,
		event_OnParameterFloatAccessibleChanged = 10
	}
}
