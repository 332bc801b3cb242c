/*
 * Dual COM interface (TypeLibType 4160 is dispatchable plus dual) that reads a width, height and
 * depth as three out ints. It writes them back in the same order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[TypeLibType(4160)]
	[Guid("7B68E79D-409A-4BAE-987F-8FC2D71F080C")]
	public interface IFullFrameSettings
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void GetResolution([Out] out int Width, [Out] out int Height, [Out] out int Depth);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void SetResolution([In] int Width, [In] int Height, [In] int Depth);
	}
}
