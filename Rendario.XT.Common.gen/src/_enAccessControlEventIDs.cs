/*
 * Single event ID, for a change in access-control controllability.
 */
namespace Rendario.XT.Common.gen
{
	public enum _enAccessControlEventIDs
	{
		event_OnAccessControlControllableChanged = 1
	}
}
