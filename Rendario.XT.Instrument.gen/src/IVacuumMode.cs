/*
 * Dual COM interface that requests a target vacuum mode. The call is synchronous unless another
 * call type is passed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen;

[Guid("6F140715-60AE-4FEA-96EA-E18F0E9FE375")]
[ComImport]
[TypeLibType((short)4160)]
public interface IVacuumMode
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1)]
	void SetTargetValue([In] enVacuumMode State, [In] enCallType CallType = enCallType.enCallTypeSynchronous);
}
