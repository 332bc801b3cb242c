/*
 * Dispinterface sink with a single event, dispatched by DispId 1, that reports a new vacuum state.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;

[ComImport]
[Guid("212670F6-F333-48DA-9A2A-F4FB4381819D")]
[TypeLibType((short)4096)]
[InterfaceType((short)2)]
public interface IVacuumEvents
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1)]
	void OnStateChanged([In] enVacuumState State);
}
