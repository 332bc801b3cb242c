/*
 * Dispinterface for a heater state control, covering current and target value changes, a finished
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
	[Guid("44681ED1-8CED-4820-BF5F-EB70F38FFFFC")]
	public interface IGISHeaterStateControlEvents
	{
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnValueChanged([In] enGISHeaterState State);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void OnTargetValueChanged([In] enGISHeaterState State);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		void OnFinished();

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnControllableChanged([In] bool Value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void OnAbortableChanged([In] bool Value);

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnStateAllowedChanged([In] enGISHeaterState State);

		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnStateDisallowedChanged([In] enGISHeaterState State);

		/// <summary>
		/// MarshalAs Error delivers the HRESULT as a plain int; an input parameter is not turned
		/// into an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		void OnError([In][MarshalAs(UnmanagedType.Error)] int Error);

		/// <summary>
		/// The value arrives as an int, unlike the bool flags of OnControllableChanged and
		/// OnAbortableChanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void _OnSynchronizedChanged([In] int Value);
	}
}
