/*
 * Two event ids with fixed explicit values, 273 and 274, rather than defaults.
 */
using System.Runtime.CompilerServices;
using System.Security;

namespace Rendario.XT.Instrument.gen
{
	public enum BulkStageNavigationEvents
	{
		event_BulkStage_LinkingStateChanged = 273,
		event_BulkStage_LinkingAllowed = 274
	}
}
