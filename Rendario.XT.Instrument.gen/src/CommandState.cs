/*
 * Three command states, numbered implicitly 0, 1 and 2.
 */
using System.Runtime.CompilerServices;
using System.Security;

namespace Rendario.XT.Instrument.gen
{
	public enum CommandState
	{
		CommandState_Allowed,
		CommandState_NotAllowed,
		CommandState_Busy
	}
}
