/*
 * One event ID, for a change in string-item controllability.
 */
namespace Rendario.XT.Common.gen
{

	public enum _enStringItemEventIDs
	{
		event_StringItem_OnControllableChanged = 1
	}
}
