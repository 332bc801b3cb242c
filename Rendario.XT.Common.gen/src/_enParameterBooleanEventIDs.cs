/*
 * Value change is 1 and accessibility change is 10, which leaves 2 to 9 unused.
 */
namespace Rendario.XT.Common.gen
{

	public enum _enParameterBooleanEventIDs
	{
		event_OnParameterBooleanValueChanged = 1,
		event_OnParameterBooleanAccessibleChanged = 10
	}
}
