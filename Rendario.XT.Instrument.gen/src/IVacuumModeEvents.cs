/*
 * Event sink dispinterface for vacuum-mode control. The source calls these methods by DispId to
 * report changes to the current and target mode, completion, controllable and abortable flags,
 * modes becoming allowed or disallowed, errors and synchronization. Matching is by DispId, not by
 * declaration order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen;

[Guid("4756F012-F97B-4B30-B19E-A8F0F84AEFED")]
[InterfaceType((short)2)]
[TypeLibType((short)4096)]
[ComImport]
public interface IVacuumModeEvents
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(4)]
	void OnValueChanged([In] enVacuumMode State);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(5)]
	void OnTargetValueChanged([In] enVacuumMode State);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(9)]
	void OnFinished();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(2)]
	void OnControllableChanged([In] bool Value);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(3)]
	void OnAbortableChanged([In] bool Value);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(6)]
	void OnStateAllowedChanged([In] enVacuumMode State);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(7)]
	void OnStateDisallowedChanged([In] enVacuumMode State);

	/// <summary>
	/// The error arrives as an HRESULT marshaled to a plain int.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(8)]
	void OnError([In][MarshalAs(UnmanagedType.Error)] int Error);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1)]
	void _OnSynchronizedChanged([In] int Value);
}
