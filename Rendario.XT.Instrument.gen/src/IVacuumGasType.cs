/*
 * Dual COM interface that requests a target gas type. The call is synchronous unless another call
 * type is passed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen;

[ComImport]
[TypeLibType((short)4160)]
[Guid("68E693C9-182D-4F47-A458-8D4B86E62584")]
public interface IVacuumGasType
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1)]
	void SetTargetValue([In] enVacuumGasType State, [In] enCallType CallType = enCallType.enCallTypeSynchronous);
}
