/*
 * String parameter events: value change 1, accessibility change 10, and no limits event.
 */
namespace Rendario.XT.Common.gen
{

	public enum _enParameterStringEventIDs
	{
		event_OnParameterStringValueChanged = 1,
		event_OnParameterStringAccessibleChanged = 10
	}
}
