/*
 * Event sink dispinterface for the request-state control. The COM source calls these methods by
 * DispId to report changes to the current and target state, completion, controllable and abortable
 * flags, states becoming allowed or disallowed, errors and synchronization. Binding goes through
 * IDispatch by DispId, so declaration order does not matter, but each DispId must match the one
 * the source fires.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen;

[ComImport]
[Guid("988D5AE2-7360-4863-AE6E-308792B4A391")]
[TypeLibType((short)4096)]
[InterfaceType((short)2)]
public interface IVacuumEBVRequestStateControlEvents
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(4)]
	void OnValueChanged([In] enVacuumEBVRequestType State);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(5)]
	void OnTargetValueChanged([In] enVacuumEBVRequestType State);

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
	void OnStateAllowedChanged([In] enVacuumEBVRequestType State);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(7)]
	void OnStateDisallowedChanged([In] enVacuumEBVRequestType State);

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
