/*
 * Four stage states, numbered implicitly from 0 to 3 in declaration order.
 */
using System.Runtime.CompilerServices;
using System.Security;

namespace Rendario.XT.Instrument.gen
{
	public enum BulkStageState
	{
		BulkStageState_Uninitialized,
		BulkStageState_Ready,
		BulkStageState_Moving,
		BulkStageState_Error
	}
}
