/*
 * Single event ID, set to 200 rather than starting at 1.
 */
namespace Rendario.XT.Common.gen
{
	public enum _enMultiHintEventIDs
	{
		event_MultiHint_OnMultiHintChanged = 200
	}
}
