/*
 * Dispinterface with a single callback at DispId 1 that passes an enGISState value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[TypeLibType(4096)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("35EB1F44-F5DA-40DE-9461-B26F880FEF8F")]
	public interface IGISEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void OnGISStateChanged([In] enGISState State);
	}
}
