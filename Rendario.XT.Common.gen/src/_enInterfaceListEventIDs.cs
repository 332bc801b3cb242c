/*
 * Two event IDs, for list and controllable changes.
 */
namespace Rendario.XT.Common.gen
{
	public enum _enInterfaceListEventIDs
	{
		event_InterfaceList_OnListChanged = 1,
		event_InterfaceList_OnControllableChanged = 2
	}
}
