/*
 * Dispinterface for a needle state control, covering current and target value changes, a finished
 * signal, controllable and abortable flags, allowed and disallowed states, errors and a
 * synchronized value. Handlers are matched by DispIds 1 to 9, so those numbers must stay fixed
 * while declaration order is free.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[TypeLibType(4096)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("D2E72DCD-D37E-4474-ACF0-9655B6988285")]
	public interface IGISNeedleStateControlEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void OnValueChanged([In] enGISNeedleState State);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void OnTargetValueChanged([In] enGISNeedleState State);

		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnFinished();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void OnControllableChanged([In] bool Value);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnAbortableChanged([In] bool Value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void OnStateAllowedChanged([In] enGISNeedleState State);

		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnStateDisallowedChanged([In] enGISNeedleState State);

		/// <summary>
		/// MarshalAs Error delivers the HRESULT as a plain int; an input parameter is not turned
		/// into an exception.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnError([In][MarshalAs(UnmanagedType.Error)] int Error);

		/// <summary>
		/// The value arrives as an int, unlike the bool flags of OnControllableChanged and
		/// OnAbortableChanged.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void _OnSynchronizedChanged([In] int Value);
	}
}
