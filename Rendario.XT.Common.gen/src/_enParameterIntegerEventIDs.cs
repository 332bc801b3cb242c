/*
 * Integer parameter events, numbered the same way as the float ones.
 */
namespace Rendario.XT.Common.gen
{

	public enum _enParameterIntegerEventIDs
	{
		event_OnParameterIntegerValueChanged = 1,
		event_OnParameterIntegerLimitsChanged = 2,
		event_OnParameterIntegerAccessibleChanged = 10
	}
}
