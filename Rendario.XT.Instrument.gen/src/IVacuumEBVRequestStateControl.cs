/*
 * Dual COM interface with one call that requests a new target state. The call type defaults to
 * synchronous when the caller leaves it out.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen;

[Guid("51C61095-A55C-4BEF-AF54-1C92E385AFE8")]
[ComImport]
[TypeLibType((short)4160)]
public interface IVacuumEBVRequestStateControl
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1)]
	void SetTargetValue([In] enVacuumEBVRequestType State, [In] enCallType CallType = enCallType.enCallTypeSynchronous);
}
