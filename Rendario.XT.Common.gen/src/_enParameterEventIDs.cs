/*
 * Accessibility change is 10, the same value that each typed parameter enum except the table one
 * uses.
 */
namespace Rendario.XT.Common.gen
{

	public enum _enParameterEventIDs
	{
		event_OnParameterAccessibleChanged = 10
	}
}
