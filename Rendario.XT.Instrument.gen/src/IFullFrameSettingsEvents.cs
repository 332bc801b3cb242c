/*
 * Dispinterface with a single callback at DispId 1, carrying width, height and depth in the order
 * SetResolution takes them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[TypeLibType(4096)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("0044D42C-D4E3-4EC4-827B-8A96EFE7CA5E")]
	public interface IFullFrameSettingsEvents
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnResolutionChanged([In] int Width, [In] int Height, [In] int Depth);
	}
}
