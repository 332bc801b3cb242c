/*
 * Dispinterface for port callbacks. It reports needle, heater, valve and port state changes as
 * enums, and heater progress and lifetime as ints. Handlers are matched by DispIds 1 to 6, so
 * those numbers must stay fixed while declaration order is free.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[TypeLibType(4096)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("4C8B41A9-3B0F-4BAF-902D-4F3D472CB675")]
	public interface IGISPortEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void OnNeedleStateChanged([In] enGISNeedleState State);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnHeaterStateChanged([In] enGISHeaterState State);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void OnHeaterProgressChanged([In] int Progress);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void OnValveStateChanged([In] enGISValveState State);

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnPortStateChanged([In] enGISState State);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void OnLifeTimeChanged([In] int LifeTime);
	}
}
