/*
 * Event IDs 1 to 3, which the typed control item enums repeat with the same names and values.
 */
namespace Rendario.XT.Common.gen
{

	public enum _enControlItemEventIDs
	{
		event_ControlItem_OnSynchronizedChanged = 1,
		event_ControlItem_OnControllableChanged = 2,
		event_ControlItem_OnAbortableChanged = 3
	}
}
