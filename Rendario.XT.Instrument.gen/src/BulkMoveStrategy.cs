/*
 * Move strategies are numbered from 1, so the default value 0 names no member.
 */
using System.Runtime.CompilerServices;
using System.Security;

namespace Rendario.XT.Instrument.gen
{
	public enum BulkMoveStrategy
	{
		StandardMove = 1,
		SafeStageMove = 2
	}
}
