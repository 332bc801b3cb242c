/*
 * Event sink dispinterface for gas-type control. The source calls these methods by DispId to
 * report changes to the current and target gas type, completion, controllable and abortable flags,
 * gas types becoming allowed or disallowed, errors and synchronization. Matching is by DispId, not
 * by declaration order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen;

[ComImport]
[TypeLibType((short)4096)]
[Guid("C8298AAC-A8E0-423B-A46E-82202593CCEB")]
[InterfaceType((short)2)]
public interface IVacuumGasTypeEvents
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(4)]
	void OnValueChanged([In] enVacuumGasType State);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(5)]
	void OnTargetValueChanged([In] enVacuumGasType State);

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
	void OnStateAllowedChanged([In] enVacuumGasType State);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(7)]
	void OnStateDisallowedChanged([In] enVacuumGasType State);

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
